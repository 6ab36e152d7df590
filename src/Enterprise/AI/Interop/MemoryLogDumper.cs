/*
 * Implements IMemoryLogDumper with no state and only a parameterless constructor.
 */
using Enterprise.Common.Interop.Interfaces;

namespace Enterprise.AI.Interop
{
    public class MemoryLogDumper : IMemoryLogDumper{
        public MemoryLogDumper()
        {
        }
    }
}
