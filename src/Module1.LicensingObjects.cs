/*
 * Bridges managed objects and native licensing structures by treating each native slot as raw
 * memory. Managed objects, a licensing data storage and a ManualResetEvent, live in a GCHandle
 * whose IntPtr is kept in the first 64 bits of a native root. A handle is allocated first, then
 * its Target is read or replaced, and finally the handle is freed and the slot zeroed. Native
 * interface pointers sit in 64-bit slots and move through take, exchange, swap, attach and
 * move-assign helpers that only copy or zero the pointer and add or release no references.
 * Enum-backed fields are stored and compared as 32-bit ints. The remaining helpers return fixed
 * maximum element counts, retype memory as other layouts, or copy characters into native string
 * containers.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;


internal unsafe partial class Module1
{
    /// <summary>
    /// Reads the GCHandle stored as a 64-bit value at the start of root and casts its Target to the
    /// storage interface. The root must already hold a live handle from AllocateEmptyHandle. A null
    /// target returns null, and a target of another type makes the cast throw InvalidCastException.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Enterprise.Pelnelix.Interfaces.Licensing.ILicensingDataStorage GetDataStorage (msclr.DataStorageRoot* root)
    {
        global::System.IntPtr handle = (IntPtr)(*(long*)root);
        System.Runtime.InteropServices.GCHandle gcHandle = (global::System.Runtime.InteropServices.GCHandle)handle;
        return (Enterprise.Pelnelix.Interfaces.Licensing.ILicensingDataStorage)gcHandle.Target;
    }

    /// <summary>
    /// Replaces the Target of the handle already in root instead of allocating a new one. The
    /// IntPtr in root therefore stays the same, and any native copy of root keeps reaching the
    /// object. The handle must have been allocated first by AllocateEmptyHandle. Returns root so
    /// calls can be chained.
    /// </summary>
    [DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe msclr.DataStorageRoot* SetDataStorage (msclr.DataStorageRoot* root, global::Enterprise.Pelnelix.Interfaces.Licensing.ILicensingDataStorage storage)
    {
        global::System.IntPtr handle = (IntPtr)(*(long*)root);
        System.Runtime.InteropServices.GCHandle gcHandle = (global::System.Runtime.InteropServices.GCHandle)handle;
        gcHandle.Target = storage;
        return root;
    }
    /// <summary>
    /// Releases the GCHandle held in root so the storage object can be collected, then writes zero
    /// into the slot. After this the slot must be allocated again before GetDataStorage or
    /// SetDataStorage is used on it.
    /// </summary>
    [DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeDataStorage (msclr.DataStorageRoot* root)
    {
        global::System.IntPtr handle = (IntPtr)(*(long*)root);
        System.Runtime.InteropServices.GCHandle gcHandle = (global::System.Runtime.InteropServices.GCHandle)handle;
        gcHandle.Free();
        *(long*)root = 0;
    }

    /// <summary>
    /// Creates a handle with a null Target and stores its IntPtr in the first 64 bits of root,
    /// overwriting what was there. This is the first step of the storage sequence: allocate here,
    /// fill with SetDataStorage, read with GetDataStorage, then release with FreeDataStorage.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe msclr.DataStorageRoot* AllocateEmptyHandle (msclr.DataStorageRoot* root)
    {
        global::System.IntPtr handle = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(long*)root = handle;
        return root;
    }

    /// <summary>
    /// Writes the enum as a 32-bit int into the first four bytes of the native value and returns
    /// the same pointer for chained assignment.
    /// </summary>
    internal static unsafe Core.RequestPriorityValue* SetRequestPriority (Core.RequestPriorityValue* a, global::licensing.facade.product.activation.request_priority.Enum value)
    {
        *(int*)a = (int)value;
        return a;
    }



    /// <summary>
    /// Views both blocks as vector data and leaves the element copy to AssignVectorData. It returns
    /// the destination, so the result can be chained like an assignment.
    /// </summary>
    internal static unsafe Core.types.NativeBlock54* CopyAssignVector (Core.types.NativeBlock54* a, Core.types.NativeBlock54* other)
    {
        AssignVectorData((Core.types.VectorData*)a, (Core.types.VectorData*)other);
        return a;
    }

    /// <summary>
    /// Same 32-bit store as SetRequestPriority, here for the protocol version enum.
    /// </summary>
    internal static unsafe Core.ProtocolVersionValue* SetProtocolVersion (Core.ProtocolVersionValue* a, global::licensing.facade.product.activation.ProtocolVersion.Enum value)
    {
        *(int*)a = (int)value;
        return a;
    }

    /// <summary>
    /// Views both blocks as buffer data and delegates the copy to AssignBufferData. The destination
    /// pointer comes back unchanged.
    /// </summary>
    internal static unsafe Core.types.NativeBlock33* CopyAssignBuffer (Core.types.NativeBlock33* a, Core.types.NativeBlock33* other)
    {
        AssignBufferData((Core.types.BufferData*)a, (Core.types.BufferData*)other);
        return a;
    }



    /// <summary>
    /// Reads the stored 32-bit value and reinterprets it as unsigned, so a stored -1 comes back as
    /// 4294967295.
    /// </summary>
    internal static unsafe uint GetUpdaterLevelValue (Core.UpdaterLevelValue* a)
    {
        return (uint)(*(int*)a);
    }
    /// <summary>
    /// Compares the raw 32-bit value with the enum's numeric value. A stored number that matches no
    /// named member still compares by number.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsUpdaterLevel (Core.UpdaterLevelValue* a, global::licensing.facade.product.updater_level.Enum other)
    {
        return *(int*)a == (int)other;
    }




    /// <summary>
    /// Reads the first four bytes as int and reinterprets them as uint, as every ReadIntegerSlot
    /// helper does. For example 2147483647 stays the same, while -2 becomes 4294967294.
    /// </summary>
    internal static unsafe uint ReadIntegerSlotL (Core.IntegerSlotL* a)
    {
        return (uint)(*(int*)a);
    }

    /// <summary>
    /// Same read as ReadIntegerSlotL, for a different slot type.
    /// </summary>
    internal static unsafe uint ReadIntegerSlotW (Core.IntegerSlotW* a)
    {
        return (uint)(*(int*)a);
    }
    /// <summary>
    /// Takes the block's first pointer-sized field as the component functionality pointer. Nothing
    /// is checked, so a zeroed block yields null.
    /// </summary>
    internal static unsafe global::licensing.facade.product.ComponentFunctionality* GetComponentFunctionality (Core.types.NativeBlock43* a)
    {
        return *(global::licensing.facade.product.ComponentFunctionality**)a;
    }

    /// <summary>
    /// Same first-field read as GetComponentFunctionality, yielding a licensed object pointer.
    /// </summary>
    internal static unsafe global::licensing.facade.product.LicensedObject* GetLicensedObject (Core.types.NativeBlock47* a)
    {
        return *(global::licensing.facade.product.LicensedObject**)a;
    }

    /// <summary>
    /// Reads the key type value through the same int-to-uint reinterpretation as the slot readers
    /// above.
    /// </summary>
    internal static unsafe uint ReadIntegerSlotV (Core.KeyTypeValue* a)
    {
        return (uint)(*(int*)a);
    }
    /// <summary>
    /// Raw numeric comparison, as in IsUpdaterLevel.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsKeyType (Core.KeyTypeValue* a, global::licensing.facade.product.key_type.Enum other)
    {
        return *(int*)a == (int)other;
    }


    /// <summary>
    /// Delegates to AssignArray48 on array views of both blocks. GetMaxCountArray48 gives the count
    /// limit for this data.
    /// </summary>
    internal static unsafe Core.types.NativeBlock30* CopyAssignArray48 (Core.types.NativeBlock30* a, Core.types.NativeBlock30* other)
    {
        AssignArray48((Core.types.Array48Data*)a, (Core.types.Array48Data*)other);
        return a;
    }




    /// <summary>
    /// Numeric comparison of the stored license format against the enum value.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsLicenseFormat (Core.LicenseFormatValue* a, global::licensing.facade.product.license_format.Enum other)
    {
        return *(int*)a == (int)other;
    }

    /// <summary>
    /// Same int-to-uint read as the other slot readers.
    /// </summary>
    internal static unsafe uint ReadIntegerSlotS (Core.IntegerSlotS* a)
    {
        return (uint)(*(int*)a);
    }



    internal static unsafe uint ReadIntegerSlotT (Core.IntegerSlotT* a)
    {
        return (uint)(*(int*)a);
    }

    internal static unsafe uint ReadIntegerSlotU (Core.IntegerSlotU* a)
    {
        return (uint)(*(int*)a);
    }

    /// <summary>
    /// Delegates the copy to AssignRangeData on range views of both blocks and returns the
    /// destination.
    /// </summary>
    internal static unsafe Core.types.NativeBlock41* CopyAssignRange (Core.types.NativeBlock41* a, Core.types.NativeBlock41* other)
    {
        AssignRangeData((Core.types.RangeData*)a, (Core.types.RangeData*)other);
        return a;
    }

    /// <summary>
    /// Stores element in the iterator's pointer field, so the iterator now refers to that uint.
    /// SetIteratorPointer does the same for VectorBlock06.
    /// </summary>
    internal static unsafe Core.vector_detail.VectorBlock11* SetVectorIterator (Core.vector_detail.VectorBlock11* iterator, uint* element)
    {
        *(uint**)iterator = element;
        return iterator;
    }

    /// <summary>
    /// A null pointer is ignored. Otherwise the destructor runs first and the 320-byte block is
    /// released afterwards, so ptr must come from an allocation of that size.
    /// </summary>
    internal static unsafe void DestroyActivationSettings (global::licensing.facade.product.ActivationSettings* ptr)
    {
        if (ptr != null)
        {
            DestructActivationSettings(ptr);
            delete(ptr, 320);
        }
    }

    /// <summary>
    /// Does nothing with its argument, so calling it leaves the ProcessInfo unchanged.
    /// </summary>
    internal static unsafe void NoOpProcessInfo (Core.ProcessInfo* a)
    {
    }



    /// <summary>
    /// Returns the provider pointer kept in the handle's first field without clearing it.
    /// GetCurrentTimeProviderValue reads the same field.
    /// </summary>
    internal static unsafe global::licensing.functional_tests.ICurrentTimeProvider* GetCurrentTimeProviderRaw (Core.CurrentTimeProviderHandle* a)
    {
        return *(global::licensing.functional_tests.ICurrentTimeProvider**)a;
    }

    /// <summary>
    /// Reads the factory pointer from the slot and leaves the slot holding it.
    /// </summary>
    internal static unsafe global::licensing.facade.product.ILicensingFactoryWithStorage* GetLicensingFactoryRaw (Core.LicensingFactoryHandle* slot)
    {
        return *(global::licensing.facade.product.ILicensingFactoryWithStorage**)slot;
    }

    internal static unsafe void NoOpQueueEntry (Core.QueueEntry* a)
    {
    }



    /// <summary>
    /// These Raw getters only read the slot. The pointer stays in place, so a caller that also
    /// treats the result as its own would create a second holder of the same pointer. The Take
    /// helpers are the ones that empty the slot.
    /// </summary>
    internal static unsafe global::licensing.facade.product.activation.IOnlineActivationContent* GetOnlineActivationContentRaw (Core.OnlineActivationContentHandle* slot)
    {
        return *(global::licensing.facade.product.activation.IOnlineActivationContent**)slot;
    }

    internal static unsafe global::licensing.facade.product.activation.IOnlineActivationFactory* GetOnlineActivationFactoryRaw (Core.OnlineActivationFactoryHandle* slot)
    {
        return *(global::licensing.facade.product.activation.IOnlineActivationFactory**)slot;
    }

    internal static unsafe global::licensing.facade.product.activation.IOnlineActivation* GetOnlineActivationRaw (Core.OnlineActivationHandle* slot)
    {
        return *(global::licensing.facade.product.activation.IOnlineActivation**)slot;
    }

    /// <summary>
    /// Reads the ticket manager pointer and leaves the slot unchanged.
    /// </summary>
    internal static unsafe global::licensing.facade.product.ITicketManager* GetTicketManagerRaw (Core.TicketManagerHandle* slot)
    {
        return *(global::licensing.facade.product.ITicketManager**)slot;
    }

    internal static unsafe global::licensing.facade.product.ILicensing* GetLicensingRaw (Core.NativeHandleValue* slot)
    {
        return *(global::licensing.facade.product.ILicensing**)slot;
    }

    /// <summary>
    /// Swaps the two licensing pointers through a temporary. The slot is written as a 64-bit
    /// integer, which relies on pointers being eight bytes wide.
    /// </summary>
    internal static unsafe void SwapLicensingPointers (Core.NativeHandleValue* slot, Core.NativeHandleValue* other)
    {
        global::licensing.facade.product.ILicensing* held = *(global::licensing.facade.product.ILicensing**)slot;
        *(long*)slot = *(long*)other;
        *(global::licensing.facade.product.ILicensing**)other = held;
    }

    internal static unsafe global::licensing.facade.product.ILicensing* GetLicensingPointer (Core.NativeHandleValue* slot)
    {
        return *(global::licensing.facade.product.ILicensing**)slot;
    }

    internal static unsafe void NoOpThreadContext (Core.ThreadContext* a)
    {
    }




    /// <summary>
    /// Delegates to QueryInterfaceImpl. Any result other than -2147483647 passes through unchanged,
    /// together with whatever the callee wrote to object. For that one code the out pointer is
    /// zeroed before the code is returned, so callers never get it with a leftover interface
    /// pointer.
    /// </summary>
    internal static unsafe int QueryInterfaceAdapter (pelnelix_helpers.HelperBlock02* helper, uint iid, void** @object)
    {
        int result = QueryInterfaceImpl((pelnelix_helpers.detail.HelperDetailBlock04*)helper, iid, @object);
        if (result != -2147483647){
            return result;
        }
        *(long*)@object = 0;
        return -2147483647;
    }

    internal static unsafe global::licensing.facade.product.ILicenseInfoRequesterConstruct* GetLicenseInfoRequesterConstructRaw (Core.LicenseInfoRequesterConstructHandle* slot)
    {
        return *(global::licensing.facade.product.ILicenseInfoRequesterConstruct**)slot;
    }

    internal static unsafe global::licensing.facade.product.ILicenseInfoRequester* GetLicenseInfoRequesterRaw (Core.LicenseInfoRequesterHandle* slot)
    {
        return *(global::licensing.facade.product.ILicenseInfoRequester**)slot;
    }



    /// <summary>
    /// Returns the subscription pointer stored in the slot without changing the slot.
    /// </summary>
    internal static unsafe global::licensing.facade.product.ILicenseInfoRequesterEventsSubscription* GetLicenseInfoEventsSubscriptionRaw (Core.LicenseInfoRequesterSlot* slot)
    {
        return *(global::licensing.facade.product.ILicenseInfoRequesterEventsSubscription**)slot;
    }

    /// <summary>
    /// Returns the slot's own address retyped as a pointer-to-pointer, so a caller can write a new
    /// subscription into the slot directly. The neighbouring getters return the value instead.
    /// </summary>
    internal static unsafe global::licensing.facade.product.ILicenseInfoRequesterEventsSubscription** GetLicenseInfoEventsSubscriptionPointer (Core.LicenseInfoRequesterSlot* slot)
    {
        return (global::licensing.facade.product.ILicenseInfoRequesterEventsSubscription**)slot;
    }

    internal static unsafe global::licensing.facade.product.ILicenseInfoRequesterEventsSubscription* GetLicenseInfoEventsSubscriptionValue (Core.LicenseInfoRequesterSlot* slot)
    {
        return *(global::licensing.facade.product.ILicenseInfoRequesterEventsSubscription**)slot;
    }
    /// <summary>
    /// Reads the event from the GCHandle in root. It returns null when the handle's target is
    /// empty, which HasManualResetEvent relies on.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe global::System.Threading.ManualResetEvent GetManualResetEvent (msclr.ManualResetEventCore* root)
    {
        global::System.IntPtr handle = (IntPtr)(*(long*)root);
        System.Runtime.InteropServices.GCHandle gcHandle = (global::System.Runtime.InteropServices.GCHandle)handle;
        return (global::System.Threading.ManualResetEvent)gcHandle.Target;
    }
    /// <summary>
    /// Frees the handle and zeroes the slot. The event object itself is not disposed here. Among
    /// these helpers, only ReplaceManualResetEvent disposes an event.
    /// </summary>
    [System.Security.SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeManualResetEventHandle (msclr.ManualResetEventCore* root)
    {
        global::System.IntPtr handle = (IntPtr)(*(long*)root);
        System.Runtime.InteropServices.GCHandle gcHandle = (global::System.Runtime.InteropServices.GCHandle)handle;
        gcHandle.Free();
        *(long*)root = 0;
    }

    /// <summary>
    /// Allocates a new handle that targets resetEvent and writes its IntPtr into the slot. This is
    /// the step that must come before Get, Replace or Free on this slot.
    /// </summary>
    internal static unsafe msclr.ManualResetEventCore* SetManualResetEventHandle (msclr.ManualResetEventCore* root, global::System.Threading.ManualResetEvent resetEvent)
    {
        global::System.IntPtr handle = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(resetEvent);
        *(long*)root = handle;
        return root;
    }


    /// <summary>
    /// True when the stored handle currently targets an event. The slot must still hold a live
    /// handle, because GetManualResetEvent reads it without checking.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasManualResetEvent (msclr.ManualResetEventHandle* eventHandle)
    {
        return GetManualResetEvent((msclr.ManualResetEventCore*)eventHandle) != null;
    }

    /// <summary>
    /// Swaps in the new event through ReplaceManualResetEvent and returns the handle for chained
    /// assignment.
    /// </summary>
    internal static unsafe msclr.ManualResetEventHandle* AssignManualResetEvent2 (msclr.ManualResetEventHandle* eventHandle, global::System.Threading.ManualResetEvent _right)
    {
        ReplaceManualResetEvent(eventHandle, _right);
        return eventHandle;
    }

    /// <summary>
    /// Same pattern as QueryInterfaceAdapter, for the event sink helper. Only the -2147483647
    /// result zeroes the out pointer before it is returned.
    /// </summary>
    internal static unsafe int QueryInterfaceForEventSink (pelnelix_helpers.HelperBlock01* helper, uint iid, void** @object)
    {
        int result = QueryEventSinkInterfaceImpl((pelnelix_helpers.detail.HelperDetailBlock03*)helper, iid, @object);
        if (result != -2147483647){
            return result;
        }
        *(long*)@object = 0;
        return -2147483647;
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe sbyte* IdentitySbytePointerA (sbyte* _Val)
    {
        return _Val;
    }


    /// <summary>
    /// Each CastTo...Ref helper returns the same address typed as another layout. No data is copied
    /// or checked, so both types must describe the same memory.
    /// </summary>
    internal static unsafe Core.types.NativeBlock07* CastToNativeBlock07Ref (Core.types.NativeBlock46* a)
    {
        return (Core.types.NativeBlock07*)a;
    }

    internal static unsafe Core.types.NativeBlock28View* CastToNativeBlock28ViewRef (Core.types.NativeBlock28* a)
    {
        return (Core.types.NativeBlock28View*)a;
    }

    internal static unsafe Core.types.NativeBlock04* CastToNativeBlock04Ref (Core.types.NativeBlock43* a)
    {
        return (Core.types.NativeBlock04*)a;
    }

    internal static unsafe Core.types.NativeBlock08* CastToNativeBlock08Ref (Core.types.NativeBlock47* a)
    {
        return (Core.types.NativeBlock08*)a;
    }

    internal static unsafe Core.types.NativeBlock24View* CastToNativeBlock24ViewRef (Core.types.NativeBlock24* a)
    {
        return (Core.types.NativeBlock24View*)a;
    }

    internal static unsafe Core.types.NativeBlock15View* CastToNativeBlock15ViewRef (Core.types.NativeBlock15* a)
    {
        return (Core.types.NativeBlock15View*)a;
    }

    internal static unsafe Core.types.NativeBlock30View* CastToNativeBlock30ViewRef (Core.types.NativeBlock30* a)
    {
        return (Core.types.NativeBlock30View*)a;
    }

    /// <summary>
    /// Maps -1 to 0 and returns any other value as it is. A stored -1 yields 0, while stored values
    /// of 0 or 5 yield 0 and 5.
    /// </summary>
    internal static unsafe int GetMetaValueOrZero (int* _Meta)
    {
        int value = *_Meta;
        if (value == -1){
            value = 0;
        }
        return value;
    }

    /// <summary>
    /// Compares only the single byte at each address, not whole strings.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AreCharsEqual (sbyte* _Left, sbyte* _Right)
    {
        return *_Left == *_Right;
    }

    /// <summary>
    /// Destructor entry point: bit 0 of flags selects whether the 320-byte block is also freed.
    /// Without that bit, only the destructor runs and the memory stays with the caller.
    /// </summary>
    internal static unsafe void* DestroyActivationSettingsIfOwned (global::licensing.facade.product.ActivationSettings* settings, uint flags)
    {
        // The destructor always runs, whatever flags holds; only the free depends on bit 0. For
        // example, flags of 1 or 3 free the block, while 0 or 2 leave it allocated.
        DestructActivationSettings(settings);
        if ((flags & 1) != 0){
            delete(settings, 320);
        }
        return settings;
    }

    /// <summary>
    /// Forwards to ReleaseHelperReference by reading the callback's memory as a helper block.
    /// </summary>
    internal static unsafe void ReleaseOnlineActivationCallback (Enterprise.AI.Interop.Licensing.OnlineActivationCallback* callback)
    {
        ReleaseHelperReference((pelnelix_helpers.HelperBlock02*)callback);
    }

    /// <summary>
    /// Returns its argument unchanged. The identity helpers that follow do the same for their own
    /// pointer types.
    /// </summary>
    internal static unsafe pelnelix_helpers.detail.HelperDetailBlock02* ReturnHelperDetailBlock02Pointer (pelnelix_helpers.detail.HelperDetailBlock02* pointer)
    {
        return pointer;
    }

    internal static unsafe pelnelix_helpers.detail.HelperDetailBlock04* ReturnHelperDetailBlock04Pointer (pelnelix_helpers.detail.HelperDetailBlock04* pointer)
    {
        return pointer;
    }

    internal static unsafe global::licensing.facade.product.activation.IOnlineActivationCallback* ReturnOnlineActivationCallbackPointer (global::licensing.facade.product.activation.IOnlineActivationCallback* pointer)
    {
        return pointer;
    }

    internal static unsafe pelnelix_helpers.detail.HelperDetailBlock01* ReturnHelperDetailBlock01Pointer (pelnelix_helpers.detail.HelperDetailBlock01* pointer)
    {
        return pointer;
    }

    internal static unsafe pelnelix_helpers.detail.HelperDetailBlock03* ReturnHelperDetailBlock03Pointer (pelnelix_helpers.detail.HelperDetailBlock03* pointer)
    {
        return pointer;
    }

    internal static unsafe global::licensing.facade.product.ILicenseInfoRequesterEvents* ReturnLicenseInfoEventsPointer (global::licensing.facade.product.ILicenseInfoRequesterEvents* pointer)
    {
        return pointer;
    }

    /// <summary>
    /// Same read as GetCurrentTimeProviderRaw.
    /// </summary>
    internal static unsafe global::licensing.functional_tests.ICurrentTimeProvider* GetCurrentTimeProviderValue (Core.CurrentTimeProviderHandle* a)
    {
        return *(global::licensing.functional_tests.ICurrentTimeProvider**)a;
    }

    /// <summary>
    /// Swaps the two subscription pointers through a temporary. Neither pointer is released, so
    /// each slot simply ends up with the other's value.
    /// </summary>
    internal static unsafe void SwapLicenseInfoEventsSubscription (Core.LicenseInfoRequesterSlot* slot, Core.LicenseInfoRequesterSlot* other)
    {
        global::licensing.facade.product.ILicenseInfoRequesterEventsSubscription* held = *(global::licensing.facade.product.ILicenseInfoRequesterEventsSubscription**)slot;
        *(long*)slot = *(long*)other;
        *(global::licensing.facade.product.ILicenseInfoRequesterEventsSubscription**)other = held;
    }

    internal static unsafe global::licensing.facade.product.ILicenseInfoRequesterEventsSubscription* ReadLicenseInfoEventsSubscription (Core.LicenseInfoRequesterSlot* slot)
    {
        return *(global::licensing.facade.product.ILicenseInfoRequesterEventsSubscription**)slot;
    }







    /// <summary>
    /// Compares the events by reference. When _new_ptr is already the held event nothing happens,
    /// so the event being kept is never disposed. Otherwise the current event, if any, is disposed
    /// before the handle's Target switches to _new_ptr. The previous event is therefore unusable
    /// after this call. A null _new_ptr leaves the handle allocated but empty.
    /// </summary>
    internal static unsafe void ReplaceManualResetEvent (msclr.ManualResetEventHandle* eventHandle, global::System.Threading.ManualResetEvent _new_ptr)
    {
        global::System.Threading.ManualResetEvent _old_ptr = GetManualResetEvent((msclr.ManualResetEventCore*)eventHandle);
        if (_old_ptr != _new_ptr){
            global::System.Threading.ManualResetEvent _free_ptr;
            if (GetManualResetEvent((msclr.ManualResetEventCore*)eventHandle) != null){
                _free_ptr = GetManualResetEvent((msclr.ManualResetEventCore*)eventHandle);
                if (_free_ptr != null){
                    _free_ptr.Dispose();
                }
            }
            // Reuses the existing handle rather than allocating one, so the slot's IntPtr stays
            // the same.
            SetManualResetEventTarget((msclr.ManualResetEventCore*)eventHandle, _new_ptr);
        }
    }

    /// <summary>
    /// Translates _Mode bits into another flag set. If the 1 bit is clear the result starts at 4,
    /// otherwise at 0. A clear 2 bit adds 2, the 8 bit adds 8 and the 4 bit adds 16. Worked values:
    /// _Mode 0 gives 4|2 = 6, _Mode 1 gives 2, _Mode 3 gives 0, and _Mode 12 gives 4|2|8|16 = 30.
    /// All other bits are ignored.
    /// </summary>
    internal static int ComputeOpenModeFlags (int _Mode)
    {
        int flags;
        if ((_Mode & 1) != 0){
            flags = 0;
          }
          else 
        {
            flags = 4;
        }
        if ((_Mode & 2) == 0){
            flags = flags | 2;
        }
        if ((_Mode & 8) != 0){
            flags = flags | 8;
        }
        if ((_Mode & 4) != 0){
            flags = flags | 16;
        }
        return flags;
    }

    /// <summary>
    /// 1152921504606846975 is ulong.MaxValue divided by 16 and rounded down (2^60 − 1), so that
    /// count times 16 still fits in a ulong. The argument is never read.
    /// </summary>
    internal static unsafe ulong GetMaxCountAllocator16 (Core.types.Allocator16* allocator)
    {
        return 1152921504606846975;
    }

    /// <summary>
    /// 4611686018427387903 is ulong.MaxValue / 4 rounded down (2^62 − 1). GetMaxCountVector returns
    /// the same number.
    /// </summary>
    internal static unsafe ulong GetMaxCountAllocator4 (Core.types.Allocator4* allocator)
    {
        return 4611686018427387903;
    }

    /// <summary>
    /// 2305843009213693951 is ulong.MaxValue / 8 rounded down (2^61 − 1). The three helpers after
    /// this return the same value.
    /// </summary>
    internal static unsafe ulong GetMaxCountAllocator8A (Core.types.Allocator8A* allocator)
    {
        return 2305843009213693951;
    }

    internal static unsafe ulong GetMaxCountAllocator8B (Core.types.Allocator8B* allocator)
    {
        return 2305843009213693951;
    }

    internal static unsafe ulong GetMaxCountAllocator8C (Core.types.Allocator8C* allocator)
    {
        return 2305843009213693951;
    }

    internal static unsafe ulong GetMaxCountAllocator8D (Core.types.Allocator8D* allocator)
    {
        return 2305843009213693951;
    }

    /// <summary>
    /// 384307168202282325 is ulong.MaxValue / 48 rounded down. 48 × 384307168202282325 =
    /// 18446744073709551600, fifteen below the maximum.
    /// </summary>
    internal static unsafe ulong GetMaxCountArray48 (Core.types.Array48Data* a)
    {
        return 384307168202282325;
    }

    /// <summary>
    /// Returns the stored subscription pointer and zeroes the slot. The caller now holds the only
    /// copy, and the slot reads as empty afterwards.
    /// </summary>
    internal static unsafe global::licensing.facade.product.ILicenseInfoRequesterEventsSubscription* TakeLicenseInfoEventsSubscription (Core.LicenseInfoRequesterSlot* slot)
    {
        global::licensing.facade.product.ILicenseInfoRequesterEventsSubscription* held = *(global::licensing.facade.product.ILicenseInfoRequesterEventsSubscription**)slot;
        *(long*)slot = 0;
        return held;
    }
    /// <summary>
    /// Changes only the Target of the handle already in root. ReplaceManualResetEvent calls it once
    /// the old event has been disposed.
    /// </summary>
    [System.Security.SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe msclr.ManualResetEventCore* SetManualResetEventTarget (msclr.ManualResetEventCore* root, global::System.Threading.ManualResetEvent resetEvent)
    {
        global::System.IntPtr handle = (IntPtr)(*(long*)root);
        System.Runtime.InteropServices.GCHandle gcHandle = (global::System.Runtime.InteropServices.GCHandle)handle;
        gcHandle.Target = resetEvent;
        return root;
    }

    /// <summary>
    /// Stores newVal and returns the previous pointer. Neither pointer gets any reference counting.
    /// </summary>
    internal static unsafe global::licensing.facade.product.ILicenseInfoRequesterEventsSubscription* ExchangeLicenseInfoEventsSubscription (global::licensing.facade.product.ILicenseInfoRequesterEventsSubscription** val, global::licensing.facade.product.ILicenseInfoRequesterEventsSubscription* newVal)
    {
        global::licensing.facade.product.ILicenseInfoRequesterEventsSubscription* _old_val = *val;
        *val = newVal;
        return _old_val;
    }

    /// <summary>
    /// Reinterprets the native integer as a byte pointer without any check.
    /// </summary>
    internal static unsafe sbyte* IntPtrToSbytePointer (nint intPtr)
    {
        return (sbyte*)intPtr;
    }

    /// <summary>
    /// Checks only that condition is non-null. When it is null, message is read as a
    /// null-terminated byte string to build the exception text, so message must be valid in that
    /// case.
    /// </summary>
    internal static unsafe void ThrowIfNullCondition (char* condition, sbyte* message)
    {
        if (condition == null){
            throw new System.ArgumentException(new string(message));
        }
    }

    internal static unsafe char* ReturnCharPointer (char* ptr)
    {
        return ptr;
    }

    /// <summary>
    /// Hands the buffer's first 64-bit field to InteropConvert and returns that result as the
    /// managed string.
    /// </summary>
    internal static unsafe string ToManagedString (Core.types.CharBuffer* str)
    {
        return InteropConvert(*(long*)str);
    }

    /// <summary>
    /// Returns the address that holds the larger value. On equal values _Left wins, so for 7 and 7
    /// the result is _Left.
    /// </summary>
    internal static unsafe ulong* MaxUlongPointer (ulong* _Left, ulong* _Right)
    {
        ulong* larger = _Left;
        if (*_Left < *_Right){
            larger = _Right;
        }
        return larger;
    }

    /// <summary>
    /// Writes a single byte into the slot and returns it.
    /// </summary>
    internal static unsafe std.CharSlot* SetCharValue (std.CharSlot* slot, sbyte _Ch)
    {
        *(sbyte*)slot = _Ch;
        return slot;
    }

    /// <summary>
    /// Reads the source first, zeroes it, then stores the value into slot. Because of this order,
    /// moving a handle onto itself keeps its pointer instead of clearing it.
    /// </summary>
    internal static unsafe Core.LicenseInfoRequesterHandle* MoveAssignLicenseInfoRequester (Core.LicenseInfoRequesterHandle* slot, Core.LicenseInfoRequesterHandle* source)
    {
        long held = *(long*)source;
        *(long*)source = 0;
        *(long*)slot = held;
        return slot;
    }

    /// <summary>
    /// Same move order as MoveAssignLicenseInfoRequester, so self-assignment keeps the pointer.
    /// </summary>
    internal static unsafe Core.LicenseInfoRequesterConstructHandle* MoveAssignLicenseInfoRequesterConstruct (Core.LicenseInfoRequesterConstructHandle* slot, Core.LicenseInfoRequesterConstructHandle* source)
    {
        long held = *(long*)source;
        *(long*)source = 0;
        *(long*)slot = held;
        return slot;
    }

    internal static unsafe Core.OnlineActivationFactoryHandle* MoveAssignOnlineActivationFactory (Core.OnlineActivationFactoryHandle* slot, Core.OnlineActivationFactoryHandle* source)
    {
        long held = *(long*)source;
        *(long*)source = 0;
        *(long*)slot = held;
        return slot;
    }

    /// <summary>
    /// Same read, clear, store order for the factory handle.
    /// </summary>
    internal static unsafe Core.LicensingFactoryHandle* MoveAssignLicensingFactory (Core.LicensingFactoryHandle* slot, Core.LicensingFactoryHandle* source)
    {
        long held = *(long*)source;
        *(long*)source = 0;
        *(long*)slot = held;
        return slot;
    }

    /// <summary>
    /// Goes through the attach overload, so the licensing handle takes ownership of pointer without
    /// adding a reference.
    /// </summary>
    internal static unsafe Core.NativeHandleValue* AssignLicensing (Core.NativeHandleValue* slot, global::licensing.facade.product.ILicensing* pointer)
    {
        // The AttachRefTag value only picks the attach form. The slot is returned for chaining.
        AttachLicensingPointer(slot, AttachRefTag, pointer);
        return slot;
    }

    /// <summary>
    /// Returns refs unchanged and never reads obj or the third argument.
    /// </summary>
    internal static unsafe uint ReturnRefCountForRequestSync (Enterprise.AI.Interop.Licensing.RequestLicenseInfoSyncFacade* obj, uint refs, void* __unnamed002)
    {
        return refs;
    }

    /// <summary>
    /// Same pass-through of refs as ReturnRefCountForRequestSync.
    /// </summary>
    internal static unsafe uint ReturnRefCountForCallback (Enterprise.AI.Interop.Licensing.OnlineActivationCallback* obj, uint refs, void* __unnamed002)
    {
        return refs;
    }

    /// <summary>
    /// Compares the two stored pointers as unsigned addresses. Because the test is &gt;=, ties
    /// return _Left.
    /// </summary>
    internal static unsafe sbyte** MaxSbytePointerRef (sbyte** _Left, sbyte** _Right)
    {
        sbyte** larger;
        if ((ulong)*_Left >= (ulong)*_Right){
            larger = _Left;
        }
          else 
        {
            larger = _Right;
        }
        return larger;
    }

    internal static unsafe std.StdValue* ReturnStdValue (std.StdValue* _Val)
    {
        return _Val;
    }

    internal static unsafe Core.types.VectorData* ReturnVectorData (Core.types.VectorData* _Arg)
    {
        return _Arg;
    }

    internal static unsafe Core.types.BufferData* ReturnBufferData (Core.types.BufferData* _Arg)
    {
        return _Arg;
    }

    internal static unsafe Core.types.Array48Data* ReturnArray48Data (Core.types.Array48Data* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Forwards to CopyContainerRange and returns its result. CopyRangeToOutputB is identical.
    /// </summary>
    internal static unsafe Core.types.Container* CopyRangeToOutput (Core.types.Container* begin, Core.types.Container* end, Core.types.Container* @out)
    {
        return CopyContainerRange(begin, end, @out);
    }

    internal static unsafe Core.types.RangeData* ReturnRangeData (Core.types.RangeData* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Swaps the pointers through a temporary with a 64-bit write, the pattern shared by every Swap
    /// helper here.
    /// </summary>
    internal static unsafe void SwapLicensingPointerRefs (global::licensing.facade.product.ILicensing** _Left, global::licensing.facade.product.ILicensing** _Right)
    {
        global::licensing.facade.product.ILicensing* held = *_Left;
        *(long*)_Left = *(long*)_Right;
        *_Right = held;
    }

    internal static unsafe sbyte* IdentitySbytePointerB (sbyte* _Val)
    {
        return _Val;
    }

    internal static unsafe void SwapUintPointers (uint** _Left, uint** _Right)
    {
        uint* held = *_Left;
        *(long*)_Left = *(long*)_Right;
        *_Right = held;
    }

    internal static unsafe void SwapContainerPointers (Core.types.Container** _Left, Core.types.Container** _Right)
    {
        Core.types.Container* held = *_Left;
        *(long*)_Left = *(long*)_Right;
        *_Right = held;
    }





    /// <summary>
    /// Returns refs unchanged and ignores the other arguments.
    /// </summary>
    internal static unsafe uint ReturnRefCountForDataStorage (Enterprise.AI.Interop.Licensing.LicensingDataStorage* obj, uint refs, void* __unnamed002)
    {
        return refs;
    }

    internal static unsafe void SwapLicenseInfoEventsSubscriptionPointers (global::licensing.facade.product.ILicenseInfoRequesterEventsSubscription** _Left, global::licensing.facade.product.ILicenseInfoRequesterEventsSubscription** _Right)
    {
        global::licensing.facade.product.ILicenseInfoRequesterEventsSubscription* held = *_Left;
        *(long*)_Left = *(long*)_Right;
        *_Right = held;
    }

    /// <summary>
    /// Returns the handle's address retyped as a pointer-to-pointer, so writing through it changes
    /// the handle directly.
    /// </summary>
    internal static unsafe global::licensing.functional_tests.ICurrentTimeProvider** CastToCurrentTimeProviderPointer (Core.CurrentTimeProviderHandle* a)
    {
        return (global::licensing.functional_tests.ICurrentTimeProvider**)a;
    }

    /// <summary>
    /// Zeroes the handle without doing anything to the provider it pointed at.
    /// </summary>
    internal static unsafe Core.CurrentTimeProviderHandle* ClearCurrentTimeProviderRef (Core.CurrentTimeProviderHandle* a)
    {
        *(long*)a = 0;
        return a;
    }

    /// <summary>
    /// Returns the factory pointer and leaves the slot zeroed, handing the only copy to the caller.
    /// </summary>
    internal static unsafe global::licensing.facade.product.ILicensingFactoryWithStorage* TakeLicensingFactory (Core.LicensingFactoryHandle* slot)
    {
        global::licensing.facade.product.ILicensingFactoryWithStorage* held = *(global::licensing.facade.product.ILicensingFactoryWithStorage**)slot;
        *(long*)slot = 0;
        return held;
    }

    internal static unsafe global::licensing.facade.product.ILicensingFactoryWithStorage** CastToLicensingFactoryPointer (Core.LicensingFactoryHandle* slot)
    {
        return (global::licensing.facade.product.ILicensingFactoryWithStorage**)slot;
    }

    internal static unsafe Core.LicensingFactoryHandle* ClearLicensingFactoryRef (Core.LicensingFactoryHandle* slot)
    {
        *(long*)slot = 0;
        return slot;
    }

    /// <summary>
    /// Same take pattern as TakeLicensingFactory.
    /// </summary>
    internal static unsafe global::licensing.facade.product.activation.IOnlineActivationFactory* TakeOnlineActivationFactory (Core.OnlineActivationFactoryHandle* slot)
    {
        global::licensing.facade.product.activation.IOnlineActivationFactory* held = *(global::licensing.facade.product.activation.IOnlineActivationFactory**)slot;
        *(long*)slot = 0;
        return held;
    }

    internal static unsafe global::licensing.facade.product.activation.IOnlineActivationFactory** CastToOnlineActivationFactoryPointer (Core.OnlineActivationFactoryHandle* slot)
    {
        return (global::licensing.facade.product.activation.IOnlineActivationFactory**)slot;
    }

    internal static unsafe Core.OnlineActivationFactoryHandle* ClearOnlineActivationFactoryRef (Core.OnlineActivationFactoryHandle* slot)
    {
        *(long*)slot = 0;
        return slot;
    }

    /// <summary>
    /// Swaps two ticket manager handles through a temporary.
    /// </summary>
    internal static unsafe void SwapTicketManager (Core.TicketManagerHandle* slot, Core.TicketManagerHandle* other)
    {
        global::licensing.facade.product.ITicketManager* held = *(global::licensing.facade.product.ITicketManager**)slot;
        *(long*)slot = *(long*)other;
        *(global::licensing.facade.product.ITicketManager**)other = held;
    }

    internal static unsafe global::licensing.facade.product.ITicketManager** CastToTicketManagerPointer (Core.TicketManagerHandle* slot)
    {
        return (global::licensing.facade.product.ITicketManager**)slot;
    }

    /// <summary>
    /// Hands over the stored pointer and zeroes the slot.
    /// </summary>
    internal static unsafe global::licensing.facade.product.ILicenseInfoRequesterConstruct* TakeLicenseInfoRequesterConstruct (Core.LicenseInfoRequesterConstructHandle* slot)
    {
        global::licensing.facade.product.ILicenseInfoRequesterConstruct* held = *(global::licensing.facade.product.ILicenseInfoRequesterConstruct**)slot;
        *(long*)slot = 0;
        return held;
    }

    internal static unsafe global::licensing.facade.product.ILicenseInfoRequesterConstruct** CastToLicenseInfoRequesterConstructPointer (Core.LicenseInfoRequesterConstructHandle* slot)
    {
        return (global::licensing.facade.product.ILicenseInfoRequesterConstruct**)slot;
    }

    internal static unsafe Core.LicenseInfoRequesterConstructHandle* ClearLicenseInfoRequesterConstructRef (Core.LicenseInfoRequesterConstructHandle* slot)
    {
        *(long*)slot = 0;
        return slot;
    }

    internal static unsafe global::licensing.facade.product.ILicenseInfoRequester* TakeLicenseInfoRequester (Core.LicenseInfoRequesterHandle* slot)
    {
        global::licensing.facade.product.ILicenseInfoRequester* held = *(global::licensing.facade.product.ILicenseInfoRequester**)slot;
        *(long*)slot = 0;
        return held;
    }

    internal static unsafe global::licensing.facade.product.ILicenseInfoRequester** CastToLicenseInfoRequesterPointer (Core.LicenseInfoRequesterHandle* slot)
    {
        return (global::licensing.facade.product.ILicenseInfoRequester**)slot;
    }

    internal static unsafe Core.LicenseInfoRequesterHandle* ClearLicenseInfoRequesterRef (Core.LicenseInfoRequesterHandle* slot)
    {
        *(long*)slot = 0;
        return slot;
    }

    /// <summary>
    /// Identical to SetCharValue.
    /// </summary>
    internal static unsafe std.CharSlot* SetCharValueB (std.CharSlot* slot, sbyte _Ch)
    {
        *(sbyte*)slot = _Ch;
        return slot;
    }

    /// <summary>
    /// Stores newVal and returns what was there, with no reference changes.
    /// </summary>
    internal static unsafe global::licensing.facade.product.ILicensingFactoryWithStorage* ExchangeLicensingFactory (global::licensing.facade.product.ILicensingFactoryWithStorage** val, global::licensing.facade.product.ILicensingFactoryWithStorage* newVal)
    {
        global::licensing.facade.product.ILicensingFactoryWithStorage* _old_val = *val;
        *val = newVal;
        return _old_val;
    }

    internal static unsafe global::licensing.facade.product.activation.IOnlineActivationFactory* ExchangeOnlineActivationFactory (global::licensing.facade.product.activation.IOnlineActivationFactory** val, global::licensing.facade.product.activation.IOnlineActivationFactory* newVal)
    {
        global::licensing.facade.product.activation.IOnlineActivationFactory* _old_val = *val;
        *val = newVal;
        return _old_val;
    }

    internal static unsafe global::licensing.facade.product.ILicenseInfoRequesterConstruct* ExchangeLicenseInfoRequesterConstruct (global::licensing.facade.product.ILicenseInfoRequesterConstruct** val, global::licensing.facade.product.ILicenseInfoRequesterConstruct* newVal)
    {
        global::licensing.facade.product.ILicenseInfoRequesterConstruct* _old_val = *val;
        *val = newVal;
        return _old_val;
    }

    internal static unsafe global::licensing.facade.product.ILicenseInfoRequester* ExchangeLicenseInfoRequester (global::licensing.facade.product.ILicenseInfoRequester** val, global::licensing.facade.product.ILicenseInfoRequester* newVal)
    {
        global::licensing.facade.product.ILicenseInfoRequester* _old_val = *val;
        *val = newVal;
        return _old_val;
    }

    /// <summary>
    /// Same value as GetMaxCountAllocator4, ulong.MaxValue / 4.
    /// </summary>
    internal static unsafe ulong GetMaxCountVector (Core.types.NativeBlock54* a)
    {
        return 4611686018427387903;
    }

    /// <summary>
    /// Read, zero the source, then store, matching the other move-assign helpers.
    /// </summary>
    internal static unsafe Core.TicketManagerHandle* MoveAssignTicketManager (Core.TicketManagerHandle* slot, Core.TicketManagerHandle* source)
    {
        long held = *(long*)source;
        *(long*)source = 0;
        *(long*)slot = held;
        return slot;
    }

    /// <summary>
    /// Same null check and message handling as ThrowIfNullCondition.
    /// </summary>
    internal static unsafe void ThrowIfNullArgumentMessage (char* condition, sbyte* message)
    {
        if (condition == null){
            throw new System.ArgumentException(new string(message));
        }
    }






    /// <summary>
    /// Null input becomes an empty string, so outputString is always assigned. StringToHGlobalAnsi
    /// makes a null-terminated unmanaged copy, which is freed once AssignChars has copied it.
    /// </summary>
    internal static unsafe void CopyManagedStringToAnsi (string @string, Core.types.Container* outputString)
    {
        string converted = @string == null ? string.Empty : @string;
        // The length below is measured up to the first zero byte, so a managed string with an
        // embedded '\0' is cut off at that point.
        sbyte* newString = (sbyte*)Marshal.StringToHGlobalAnsi(converted).ToPointer();
        // The length passed is the ANSI byte count, which can exceed the managed char count.
        AssignChars(outputString, newString, (ulong)MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)newString).Length);
        Marshal.FreeHGlobal((IntPtr)newString);
    }

    /// <summary>
    /// The tag is a default value; only its type reaches AssignRangeFromIterators, along with first
    /// and last.
    /// </summary>
    internal static unsafe Core.types.Container* ConstructFromRangeTag (Core.types.Container* container, std.ConstIterator first, std.ConstIterator last)
    {
        std.forward_iterator_tag forward_iterator_tag = default(std.forward_iterator_tag);
        AssignRangeFromIterators(container, first, last, forward_iterator_tag);
        return container;
    }

    /// <summary>
    /// Attach adopts pointer as it is, taking over the caller's reference without adding one. The tag
    /// argument only selects this overload.
    /// </summary>
    internal static unsafe Core.LicenseInfoRequesterHandle* AttachLicenseInfoRequester (Core.LicenseInfoRequesterHandle* slot, Core.attach_ref_t __unnamed000, global::licensing.facade.product.ILicenseInfoRequester* pointer)
    {
        *(global::licensing.facade.product.ILicenseInfoRequester**)slot = pointer;
        return slot;
    }

    /// <summary>
    /// Same adopt-as-is store as AttachLicenseInfoRequester; whatever the slot held is overwritten.
    /// </summary>
    internal static unsafe Core.LicenseInfoRequesterConstructHandle* AttachLicenseInfoRequesterConstruct (Core.LicenseInfoRequesterConstructHandle* slot, Core.attach_ref_t __unnamed000, global::licensing.facade.product.ILicenseInfoRequesterConstruct* pointer)
    {
        *(global::licensing.facade.product.ILicenseInfoRequesterConstruct**)slot = pointer;
        return slot;
    }

    internal static unsafe Core.TicketManagerHandle* ReturnTicketManagerHandlePointer (Core.TicketManagerHandle* _Arg)
    {
        return _Arg;
    }

    internal static unsafe Core.OnlineActivationFactoryHandle* AttachOnlineActivationFactory (Core.OnlineActivationFactoryHandle* slot, Core.attach_ref_t __unnamed000, global::licensing.facade.product.activation.IOnlineActivationFactory* pointer)
    {
        *(global::licensing.facade.product.activation.IOnlineActivationFactory**)slot = pointer;
        return slot;
    }

    /// <summary>
    /// Stores the pointer directly, like the other Attach helpers.
    /// </summary>
    internal static unsafe Core.LicensingFactoryHandle* AttachLicensingFactory (Core.LicensingFactoryHandle* slot, Core.attach_ref_t __unnamed000, global::licensing.facade.product.ILicensingFactoryWithStorage* pointer)
    {
        *(global::licensing.facade.product.ILicensingFactoryWithStorage**)slot = pointer;
        return slot;
    }

    /// <summary>
    /// Reads p, zeroes it, then writes a, so moving a handle onto itself keeps its pointer.
    /// </summary>
    internal static unsafe Core.CurrentTimeProviderHandle* MoveAssignCurrentTimeProvider (Core.CurrentTimeProviderHandle* a, Core.CurrentTimeProviderHandle* p)
    {
        global::licensing.functional_tests.ICurrentTimeProvider* tmp;
        tmp = *(global::licensing.functional_tests.ICurrentTimeProvider**)p;
        *(long*)p = 0;
        *(global::licensing.functional_tests.ICurrentTimeProvider**)a = tmp;
        return a;
    }

    internal static unsafe global::licensing.facade.product.ILicensing* ReturnLicensingPointer (global::licensing.facade.product.ILicensing* @object)
    {
        return @object;
    }






    internal static unsafe Core.types.Container* CopyRangeToOutputB (Core.types.Container* begin, Core.types.Container* end, Core.types.Container* @out)
    {
        return CopyContainerRange(begin, end, @out);
    }

    internal static unsafe global::licensing.facade.product.ILicensing** ReturnLicensingPointerRef (global::licensing.facade.product.ILicensing** _Arg)
    {
        return _Arg;
    }

    internal static unsafe global::licensing.facade.product.ILicenseInfoRequesterEventsSubscription** ReturnLicenseInfoEventsSubscriptionPointerRef (global::licensing.facade.product.ILicenseInfoRequesterEventsSubscription** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void SwapTicketManagerRefs (global::licensing.facade.product.ITicketManager** _Left, global::licensing.facade.product.ITicketManager** _Right)
    {
        global::licensing.facade.product.ITicketManager* held = *_Left;
        *(long*)_Left = *(long*)_Right;
        *_Right = held;
    }

    /// <summary>
    /// Zeroes the first 64 bits of the entry. HasNonZeroValue tests the same width, but on a
    /// JobFrame.
    /// </summary>
    internal static unsafe void ResetJobEntryToNull (Core.JobEntry* entry)
    {
        *(long*)entry = 0;
    }
    internal static unsafe void NoOpJobEntry (Core.JobEntry* entry)
    {
    }

    /// <summary>
    /// True when any of the first eight bytes is non-zero.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasNonZeroValue (Core.JobFrame* frame)
    {
        return *(long*)frame != 0;
    }

    /// <summary>
    /// Returns the provider pointer and clears the handle.
    /// </summary>
    internal static unsafe global::licensing.functional_tests.ICurrentTimeProvider* TakeCurrentTimeProvider (Core.CurrentTimeProviderHandle* a)
    {
        global::licensing.functional_tests.ICurrentTimeProvider* v2;
        v2 = *(global::licensing.functional_tests.ICurrentTimeProvider**)a;
        *(long*)a = 0;
        return v2;
    }

    internal static unsafe global::licensing.facade.product.ITicketManager* TakeTicketManager (Core.TicketManagerHandle* slot)
    {
        global::licensing.facade.product.ITicketManager* held = *(global::licensing.facade.product.ITicketManager**)slot;
        *(long*)slot = 0;
        return held;
    }

    /// <summary>
    /// Passes the count straight to AssignChars, the same call CopyManagedStringToAnsi uses, and
    /// returns the container.
    /// </summary>
    internal static unsafe Core.types.Container* AppendCharsFromPointer (Core.types.Container* container, sbyte* chars, ulong count)
    {
        AssignChars(container, chars, count);
        return container;
    }





    /// <summary>
    /// Stores newVal and returns the previous provider pointer.
    /// </summary>
    internal static unsafe global::licensing.functional_tests.ICurrentTimeProvider* ExchangeCurrentTimeProvider (global::licensing.functional_tests.ICurrentTimeProvider** val, global::licensing.functional_tests.ICurrentTimeProvider* newVal)
    {
        global::licensing.functional_tests.ICurrentTimeProvider* _old_val;
        _old_val = *val;
        *val = newVal;
        return _old_val;
    }

    internal static unsafe global::licensing.facade.product.ITicketManager* ExchangeTicketManager (global::licensing.facade.product.ITicketManager** val, global::licensing.facade.product.ITicketManager* newVal)
    {
        global::licensing.facade.product.ITicketManager* _old_val = *val;
        *val = newVal;
        return _old_val;
    }

    /// <summary>
    /// Adopts pointer into the slot without touching its reference count.
    /// </summary>
    internal static unsafe Core.TicketManagerHandle* AttachTicketManager (Core.TicketManagerHandle* slot, Core.attach_ref_t __unnamed000, global::licensing.facade.product.ITicketManager* pointer)
    {
        *(global::licensing.facade.product.ITicketManager**)slot = pointer;
        return slot;
    }






    /// <summary>
    /// Reads the container's first pointer-sized field as a byte pointer. GetContainerDataPointerB
    /// does the same.
    /// </summary>
    internal static unsafe sbyte* GetContainerDataPointer (Core.types.Container* container)
    {
        return *(sbyte**)container;
    }

    /// <summary>
    /// Passes first and last to AssignCharRange together with a default forward iterator tag, then
    /// returns the container.
    /// </summary>
    internal static unsafe Core.types.Container* AssignRangeFromPointers (Core.types.Container* container, sbyte* first, sbyte* last)
    {
        std.forward_iterator_tag forward_iterator_tag = default(std.forward_iterator_tag);
        AssignCharRange(container, first, last, forward_iterator_tag);
        return container;
    }




    internal static unsafe global::licensing.facade.product.ILicenseInfoRequester* ReturnLicenseInfoRequesterPointer (global::licensing.facade.product.ILicenseInfoRequester* @object)
    {
        return @object;
    }

    internal static unsafe global::licensing.facade.product.ILicenseInfoRequesterConstruct* ReturnLicenseInfoRequesterConstructPointer (global::licensing.facade.product.ILicenseInfoRequesterConstruct* @object)
    {
        return @object;
    }

    internal static unsafe global::licensing.facade.product.activation.IOnlineActivationFactory* ReturnOnlineActivationFactoryPointer (global::licensing.facade.product.activation.IOnlineActivationFactory* @object)
    {
        return @object;
    }



    internal static unsafe global::licensing.facade.product.ILicensingFactoryWithStorage* ReturnLicensingFactoryPointer (global::licensing.facade.product.ILicensingFactoryWithStorage* @object)
    {
        return @object;
    }

    /// <summary>
    /// Stores p in the handle as it is, like the other Attach helpers.
    /// </summary>
    internal static unsafe Core.CurrentTimeProviderHandle* AttachCurrentTimeProvider (Core.CurrentTimeProviderHandle* a, Core.attach_ref_t __unnamed000, global::licensing.functional_tests.ICurrentTimeProvider* p)
    {
        *(global::licensing.functional_tests.ICurrentTimeProvider**)a = p;
        return a;
    }

    /// <summary>
    /// Returns object; neither tag argument is read.
    /// </summary>
    internal static unsafe global::licensing.facade.product.ILicensing* ReturnLicensingPointerWithTags (std.DispatchTag __unnamed000, global::licensing.facade.product.ILicensing* @object, Core.mpl_v2.LicensingTag __unnamed002)
    {
        return @object;
    }







    internal static unsafe global::licensing.facade.product.ITicketManager** ReturnTicketManagerPointerRef (global::licensing.facade.product.ITicketManager** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Does nothing with begin or end.
    /// </summary>
    internal static unsafe void ResetUintRangeNoOp (uint* begin, uint* end)
    {
    }

    /// <summary>
    /// Same pointer store as SetVectorIterator, for VectorBlock06.
    /// </summary>
    internal static unsafe Core.vector_detail.VectorBlock06* SetIteratorPointer (Core.vector_detail.VectorBlock06* iterator, uint* iter)
    {
        *(uint**)iterator = iter;
        return iterator;
    }

    internal static unsafe global::licensing.facade.product.ITicketManager* ReturnTicketManagerPointer (global::licensing.facade.product.ITicketManager* @object)
    {
        return @object;
    }

    internal static unsafe sbyte* GetContainerDataPointerB (Core.types.Container* container)
    {
        return *(sbyte**)container;
    }



    /// <summary>
    /// Returns object; the tags are not read.
    /// </summary>
    internal static unsafe global::licensing.facade.product.ILicenseInfoRequester* ReturnLicenseInfoRequesterPointerWithTags (std.DispatchTag __unnamed000, global::licensing.facade.product.ILicenseInfoRequester* @object, Core.mpl_v2.LicenseInfoRequesterTag __unnamed002)
    {
        return @object;
    }

    internal static unsafe global::licensing.facade.product.ILicenseInfoRequesterConstruct* ReturnLicenseInfoRequesterConstructPointerWithTags (std.DispatchTag __unnamed000, global::licensing.facade.product.ILicenseInfoRequesterConstruct* @object, Core.mpl_v2.LicenseInfoRequesterConstructTag __unnamed002)
    {
        return @object;
    }

    internal static unsafe global::licensing.facade.product.activation.IOnlineActivationFactory* ReturnOnlineActivationFactoryPointerWithTags (std.DispatchTag __unnamed000, global::licensing.facade.product.activation.IOnlineActivationFactory* @object, Core.mpl_v2.OnlineActivationFactoryTag __unnamed002)
    {
        return @object;
    }


    internal static unsafe global::licensing.facade.product.ILicensingFactoryWithStorage* ReturnLicensingFactoryPointerWithTags (std.DispatchTag __unnamed000, global::licensing.facade.product.ILicensingFactoryWithStorage* @object, Core.mpl_v2.LicensingFactoryTag __unnamed002)
    {
        return @object;
    }
}
