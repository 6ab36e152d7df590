/*
 * Implements IMemoryLogBufferReader with no state, only a parameterless constructor.
 */
using Enterprise.Pelnelix.Interfaces;

public class MemoryLogBufferReader : IMemoryLogBufferReader{
    public MemoryLogBufferReader()
    {
    }
}
