/*
 * Checks the managed handle types that hold native pointers. Assigning or resetting replaces the
 * held pointer, Dispose and Reset leave it null, and a handle that is never disposed still
 * releases what it roots once it is finalized.
 */
using System;
using System.Runtime.CompilerServices;
using Xunit;

public class HandleTests
{
    [Fact]
    public unsafe void WrapperKeepsTheNewObjectAndEmptiesOnDispose()
    {
        var first = (Core.RequestHeader*)Module1.AllocateMemory(8ul);
        var second = (Core.RequestHeader*)Module1.AllocateMemory(8ul);
        var wrapper = new NativeEventWrapper();

        Assert.Same(wrapper, wrapper.op_Assign(first));
        Assert.True(wrapper.Get() == first);
        wrapper.op_Assign(second);
        Assert.True(wrapper.op_MemberSelection() == second);

        wrapper.Dispose();
        wrapper.Dispose();
        Assert.True(wrapper.Get() == null);
    }

    [Fact]
    public unsafe void ResetReplacesThenEmptiesTheHandle()
    {
        long slot = (long)Module1.AllocateMemory(8ul);
        var locator = new ServiceLocatorHandle((Core.NativePointerSlot*)&slot);
        locator.Reset((long)Module1.AllocateMemory(8ul));
        var licensing = new LicensingHandle();
        licensing.Reset((long)Module1.AllocateMemory(8ul));
        slot = (long)Module1.AllocateMemory(8ul);
        // op_Assign reads the value stored in the slot, so Get returns the slot's content, not the
        // slot's address.
        licensing.op_Assign((Core.NativeHandleValue*)&slot);
        Assert.True(licensing.Get() == (void*)slot);

        licensing.Reset();
        locator.Dispose();
        Assert.True(licensing.Get() == null);
        Assert.True(locator.Get() == null);
    }

    [Fact]
    public void FinalizerReleasesTheDataStorageAdapterWhenDisposeNeverRan()
    {
        Assert.True(Collect.IsCollected(DropHandleOverStorage()));
    }

    /// <summary>
    /// Not inlined, so this method's locals cannot stay rooted in the test's frame and only the
    /// native side can keep storage alive.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static unsafe WeakReference DropHandleOverStorage()
    {
        var storage = new DataStorage();
        var root = (msclr.DataStorageRoot*)Module1.AllocateMemory(8ul);
        Module1.SetDataStorage(Module1.AllocateEmptyHandle(root), storage);
        // The handle is dropped undisposed, so storage becomes collectable only if its finalizer
        // frees the GC handle held at root.
        new NativeHandle((Core.QueueEntry*)root);
        return new WeakReference(storage);
    }
}
