// Stand-in for the Windows (kernel32) and C runtime functions that Module1 imports on Windows.
// They keep the names Module1 calls and do the work on .NET's native memory and monitors.
using System;
using System.Runtime.InteropServices;
using System.Threading;

internal partial class Module1
{
    private static readonly IntPtr processHeap = new IntPtr(1);

    internal static unsafe void* GetProcessHeap()
    {
        return (void*)processHeap;
    }

    /// <summary>
    /// Flag 8 (HEAP_ZERO_MEMORY) gives zeroed memory, as on Windows.
    /// </summary>
    internal static unsafe void* HeapAlloc(void* heap, uint flags, ulong size)
    {
        return (flags & 8u) != 0u ? NativeMemory.AllocZeroed((nuint)size) : NativeMemory.Alloc((nuint)size);
    }

    internal static unsafe int HeapFree(void* heap, uint flags, void* p)
    {
        NativeMemory.Free(p);
        return 1;
    }

    /// <summary>
    /// The section's first field holds a GCHandle to the monitor object; DeleteCriticalSection
    /// frees it. Monitors are re-entrant, as Windows critical sections are.
    /// </summary>
    internal static unsafe void InitializeCriticalSection(_RTL_CRITICAL_SECTION* section)
    {
        *(IntPtr*)section = GCHandle.ToIntPtr(GCHandle.Alloc(new object()));
    }

    internal static unsafe void EnterCriticalSection(_RTL_CRITICAL_SECTION* section)
    {
        Monitor.Enter(GCHandle.FromIntPtr(*(IntPtr*)section).Target);
    }

    internal static unsafe void LeaveCriticalSection(_RTL_CRITICAL_SECTION* section)
    {
        Monitor.Exit(GCHandle.FromIntPtr(*(IntPtr*)section).Target);
    }

    internal static unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* section)
    {
        GCHandle.FromIntPtr(*(IntPtr*)section).Free();
        *(IntPtr*)section = IntPtr.Zero;
    }

    internal static unsafe void* memmove(void* dst, void* src, ulong n)
    {
        Buffer.MemoryCopy(src, dst, n, n);
        return dst;
    }

    /// <summary>
    /// An exception_ptr's first field holds a GCHandle to the exception, or zero when empty.
    /// </summary>
    internal static unsafe void __ExceptionPtrCopy(void* dst, void* src)
    {
        IntPtr handle = *(IntPtr*)src;
        *(IntPtr*)dst = handle == IntPtr.Zero ? IntPtr.Zero : GCHandle.ToIntPtr(GCHandle.Alloc(GCHandle.FromIntPtr(handle).Target));
    }

    internal static unsafe void __ExceptionPtrDestroy(void* p)
    {
        IntPtr handle = *(IntPtr*)p;
        if (handle != IntPtr.Zero)
        {
            GCHandle.FromIntPtr(handle).Free();
            *(IntPtr*)p = IntPtr.Zero;
        }
    }
}
