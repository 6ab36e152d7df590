using System;

/// <summary>
/// The native heap's operator new and delete: every block comes from HeapAllocateDefault and goes
/// back through HeapFreeDefault, so any of them may free what another allocated.
/// </summary>
internal partial class Module1
{
    internal static unsafe void* AllocateMemory(ulong size)
    {
        return HeapAllocateDefault(size);
    }

    /// <summary>
    /// For blocks of 4096 bytes and more.
    /// </summary>
    internal static unsafe void* AllocateAligned(ulong size)
    {
        return HeapAllocateAligned(size, 32ul);
    }

    internal static unsafe void* AllocateLargeBlock(ulong size)
    {
        return AllocateAligned(size);
    }

    /// <summary>
    /// Sized delete; the heap knows the block's size, so the size is not needed to free it.
    /// </summary>
    internal static unsafe void FreeMemory(void* ptr, ulong size)
    {
        HeapFreeDefault(ptr);
    }

    internal static unsafe void delete(void* ptr, ulong size)
    {
        FreeMemory(ptr, size);
    }

    internal static void ThrowLengthError()
    {
        throw new ArgumentOutOfRangeException("count", "The element count is too large.");
    }
}
