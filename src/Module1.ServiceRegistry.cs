/*
 * Small unsafe helpers for a native-style service registry. One group rounds a numeric trace level
 * into a PelnelixTraceLevel bucket, and another wraps Win32 critical sections behind several
 * pointer types. Most of the rest treat the first 8 bytes of a struct as a raw pointer slot and
 * clear, read, attach, detach, move, swap or exchange it, with no count changes of their own.
 * Several helpers forward to routines such as ReleaseCountedContainer, AssignServices,
 * MergeServices, CopyLocatorHolders and DestroyException. EnterLockGuard stores the lock in the
 * guard so LeaveLockGuard can find it, and three static descriptor slots are filled by setters
 * while GetSerObjDescriptor reads one of them.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using Enterprise.AI.Interfaces;
using Enterprise.Common.Interop.Interfaces;
using Enterprise.Pelnelix.Interfaces;

internal partial class Module1
{
	/// <summary>
	/// Rounds up to the next bucket of 100. The arms are tested in order, so the first bound that
	/// is not exceeded wins: 0 and 100 give Trace100, 250 gives Trace300, 300 stays Trace300, and
	/// anything above 900, up to uint.MaxValue, gives Trace1000.
	/// </summary>
	internal static PelnelixTraceLevel RoundTraceLevel(uint traceLevel) => traceLevel switch
	{
		<= 100u => PelnelixTraceLevel.Trace100, 
		<= 200u => PelnelixTraceLevel.Trace200, 
		<= 300u => PelnelixTraceLevel.Trace300, 
		<= 400u => PelnelixTraceLevel.Trace400, 
		<= 500u => PelnelixTraceLevel.Trace500, 
		<= 600u => PelnelixTraceLevel.Trace600, 
		<= 700u => PelnelixTraceLevel.Trace700, 
		<= 800u => PelnelixTraceLevel.Trace800, 
		<= 900u => PelnelixTraceLevel.Trace900, 
		_ => PelnelixTraceLevel.Trace1000
	};

	/// <summary>
	/// Compares the pointed-to ints but returns a pointer, not a value. The test is strict, so a
	/// tie such as 5 and 5 returns _Left. Both pointers are dereferenced, so neither may be null.
	/// </summary>
	internal unsafe static int* MinIntPointer(int* _Left, int* _Right)
	{
		return (*_Right < *_Left) ? _Right : _Left;
	}

	/// <summary>
	/// The cast requires the struct to have the size and layout of _RTL_CRITICAL_SECTION. The
	/// section must be initialized here before any Enter or Leave, and it returns the same pointer
	/// so the call can be chained.
	/// </summary>
	internal unsafe static Core.windows.CriticalSection* InitWindowsCriticalSection(Core.windows.CriticalSection* section)
	{
		InitializeCriticalSection((_RTL_CRITICAL_SECTION*)section);
		return section;
	}

	/// <summary>
	/// Call this only once no thread holds or waits on the section. After it, the section needs
	/// InitWindowsCriticalSection again before it can be entered.
	/// </summary>
	internal unsafe static void DeleteWindowsCriticalSection(Core.windows.CriticalSection* section)
	{
		DeleteCriticalSection((_RTL_CRITICAL_SECTION*)section);
	}

	/// <summary>
	/// Blocks until the section is free. A Win32 critical section is recursive for its owning
	/// thread, so every Enter needs one matching Leave on that same thread.
	/// </summary>
	internal unsafe static void EnterWindowsCriticalSection(Core.windows.CriticalSection* section)
	{
		EnterCriticalSection((_RTL_CRITICAL_SECTION*)section);
	}

	/// <summary>
	/// Must be called by the thread that entered. Each call undoes one Enter.
	/// </summary>
	internal unsafe static void LeaveWindowsCriticalSection(Core.windows.CriticalSection* section)
	{
		LeaveCriticalSection((_RTL_CRITICAL_SECTION*)section);
	}

	/// <summary>
	/// Runs the same Win32 sequence for the Core.CriticalSection type. It pairs with
	/// EnterCriticalSectionPtr, LeaveCriticalSectionPtr and DeleteCriticalSectionPtr on the same
	/// pointer.
	/// </summary>
	internal unsafe static Core.CriticalSection* InitCriticalSectionPtr(Core.CriticalSection* section)
	{
		InitializeCriticalSection((_RTL_CRITICAL_SECTION*)section);
		return section;
	}

	internal unsafe static void EnterCriticalSectionPtr(Core.CriticalSection* section)
	{
		EnterCriticalSection((_RTL_CRITICAL_SECTION*)section);
	}

	internal unsafe static void LeaveCriticalSectionPtr(Core.CriticalSection* section)
	{
		LeaveCriticalSection((_RTL_CRITICAL_SECTION*)section);
	}

	/// <summary>
	/// The self argument is never read. The key is the uint in the first 4 bytes of each Service,
	/// compared as unsigned, so this gives a strict order in which equal keys are false both ways.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsIidLess(Core.ServiceRegistry.IidLess* self, Core.ServiceRegistry.Service* x, Core.ServiceRegistry.Service* y)
	{
		return *(uint*)x < *(uint*)y;
	}

	/// <summary>
	/// The uint is stored through an int pointer, which keeps the bit pattern: 0xFFFFFFFF is
	/// written as -1 with the same bits. Self is returned for chaining.
	/// </summary>
	internal unsafe static Core.ServiceRegistry.ServiceKeyEqual* SetServiceKey(Core.ServiceRegistry.ServiceKeyEqual* self, uint serviceKey_)
	{
		*(int*)self = (int)serviceKey_;
		return self;
	}

	/// <summary>
	/// Returns the pointer unchanged. Nothing is initialized or read, and the same holds for the
	/// other Return* helpers below.
	/// </summary>
	internal unsafe static Core.@object.ObjectSlot16* ReturnObjectSlot16(Core.@object.ObjectSlot16* self)
	{
		return self;
	}

	internal unsafe static Core.detail.FormatSlot16B* ReturnFormatSlot16B(Core.detail.FormatSlot16B* self)
	{
		return self;
	}

	internal unsafe static Core.detail.FormatSlot16* ReturnFormatSlot16(Core.detail.FormatSlot16* self)
	{
		return self;
	}

	internal unsafe static Core.IServiceLocator* ReturnServiceLocator(Core.IServiceLocator* self)
	{
		return self;
	}

	internal unsafe static Core.IServiceRegistry* ReturnServiceRegistry(Core.IServiceRegistry* self)
	{
		return self;
	}

	internal unsafe static void DeleteCriticalSectionPtr(Core.CriticalSection* section)
	{
		DeleteCriticalSection((_RTL_CRITICAL_SECTION*)section);
	}

	internal unsafe static Core.IServiceLocatorRegistry* ReturnServiceLocatorRegistry(Core.IServiceLocatorRegistry* self)
	{
		return self;
	}

	/// <summary>
	/// A zero value means the slot is empty and ReleaseCountedContainer is skipped. The slot keeps its value
	/// afterwards.
	/// </summary>
	internal unsafe static void ReleaseFormatSlot8B(Core.detail.FormatSlot8B* self)
	{
		ulong handle = *(ulong*)self;
		if (handle != 0)
		{
			ReleaseCountedContainer(handle);
		}
	}

	/// <summary>
	/// Runs the same InitializeCriticalSection call for the interop critical section type. It needs
	/// the same layout as _RTL_CRITICAL_SECTION.
	/// </summary>
	internal unsafe static Enterprise.Common.Interop.CriticalSection* InitInteropCriticalSection(Enterprise.Common.Interop.CriticalSection* section)
	{
		InitializeCriticalSection((_RTL_CRITICAL_SECTION*)section);
		return section;
	}

	internal unsafe static updater.IUpdateEventsSubscription* ReturnUpdateSubscription(updater.IUpdateEventsSubscription* self)
	{
		return self;
	}

	/// <summary>
	/// Zeroes the slot without releasing what it held. Take the old pointer first, for example with
	/// ReleaseCursorSet or a move, if it still needs cleanup.
	/// </summary>
	internal unsafe static Core.CursorSetPtr* ClearCursorSetHolder(Core.CursorSetPtr* self)
	{
		*(long*)self = 0L;
		return self;
	}

	/// <summary>
	/// Reads the first 8 bytes as a container pointer. The slot is left unchanged and no count is
	/// taken.
	/// </summary>
	internal unsafe static Core.ga.referenced_container* GetReferencedContainerB(Core.ReferencedContainerPtrB* self)
	{
		return (Core.ga.referenced_container*)(*(long*)self);
	}

	/// <summary>
	/// Zero is skipped, so ReleaseCountedContainer only ever sees a nonzero value.
	/// </summary>
	internal unsafe static void ReleaseContainerRefB(Core.ReferencedContainerPtrB* self)
	{
		ulong handle = *(ulong*)self;
		if (handle != 0)
		{
			ReleaseCountedContainer(handle);
		}
	}

	/// <summary>
	/// Same as ReleaseContainerRefB. The slot keeps its value afterwards, so each call releases
	/// whatever the slot holds at that moment.
	/// </summary>
	internal unsafe static void ReleaseContainerRef(Core.ReferencedContainerPtr* self)
	{
		ulong handle = *(ulong*)self;
		if (handle != 0)
		{
			ReleaseCountedContainer(handle);
		}
	}

	/// <summary>
	/// Reads the first 8 bytes of the block as a ServiceLocatorRef pointer, without dereferencing
	/// it.
	/// </summary>
	internal unsafe static Core.ServiceLocatorRef* GetNativeBlock29Data(Core.types.NativeBlock29* self)
	{
		return (Core.ServiceLocatorRef*)(*(long*)self);
	}

	/// <summary>
	/// Returns the pointer stored in the first field, not the address of that field.
	/// </summary>
	internal unsafe static uint* ReadUIntPointer(Core.types.fv* self)
	{
		return (uint*)(*(long*)self);
	}

	/// <summary>
	/// The first field must still hold the pointer stored by EnterLockGuard. If it was never set or was
	/// zeroed, there is no valid critical section to leave.
	/// </summary>
	internal unsafe static void LeaveLockGuard(Core.ColorMap* self)
	{
		LeaveCriticalSection((_RTL_CRITICAL_SECTION*)(*(long*)self));
	}

	/// <summary>
	/// The lock pointer is stored in the first field before the lock is entered, because
	/// LeaveLockGuard later reads it back from that field. Each EnterLockGuard must be paired with one
	/// LeaveLockGuard on the same object, on the thread that entered.
	/// </summary>
	internal unsafe static Core.ColorMap* EnterLockGuard(Core.ColorMap* self, Core.CriticalSection* mxLock)
	{
		*(long*)self = (long)mxLock;
		EnterCriticalSection((_RTL_CRITICAL_SECTION*)mxLock);
		return self;
	}

	internal unsafe static Core.ServiceRegistry.Service* GetNativeBlock25Data(Core.types.NativeBlock25* self)
	{
		return (Core.ServiceRegistry.Service*)(*(long*)self);
	}

	internal unsafe static Core.IObject* GetIObject(Core.TargetSlot* self)
	{
		return (Core.IObject*)(*(long*)self);
	}

	internal unsafe static Core.TargetSlot* ClearIObjectHolder(Core.TargetSlot* self, void* unused)
	{
		*(long*)self = 0L;
		return self;
	}

	internal unsafe static Core.ServiceLocatorRef* ClearServiceLocatorHolder(Core.ServiceLocatorRef* self)
	{
		*(long*)self = 0L;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasIoGateValue(Core.IoGate* self)
	{
		// True for any nonzero first 8 bytes. The value is not checked further.
		return *(long*)self != 0;
	}

	/// <summary>
	/// Stores only the element's address, so the Service itself is not copied and must stay alive
	/// while the block refers to it.
	/// </summary>
	internal unsafe static Core.vector_detail.VectorBlock07* SetVectorElement(Core.vector_detail.VectorBlock07* self, Core.ServiceRegistry.Service* element)
	{
		*(long*)self = (long)element;
		return self;
	}

	/// <summary>
	/// The body is empty, so calling it has no effect. The other NoOp* helpers behave the same way.
	/// </summary>
	internal unsafe static void NoOpMessageEnvelope(Core.MessageEnvelope* self)
	{
	}

	internal unsafe static void NoOpFileHandle(Core.FileHandle* self)
	{
	}

	internal unsafe static void NoOpCoreMemoryBlock(Core.MemoryBlock* self)
	{
	}

	/// <summary>
	/// The count is the uint at offset 0 of p, read through ReadCountVolatile.
	/// </summary>
	internal unsafe static uint GetCountedContainerCount(Core.iu* p)
	{
		return ReadCountVolatile((uint*)p);
	}

	internal unsafe static Core.ga.referenced_container* GetReferencedContainerBAlt(Core.ReferencedContainerPtrB* self)
	{
		return (Core.ga.referenced_container*)(*(long*)self);
	}

	/// <summary>
	/// After this zeroing, ReleaseFormatSlot8B sees 0 and skips the release.
	/// </summary>
	internal unsafe static Core.detail.FormatSlot8B* ClearFormatSlot8B(Core.detail.FormatSlot8B* self)
	{
		*(long*)self = 0L;
		return self;
	}

	/// <summary>
	/// Swaps the raw 8-byte values with no count changes. Because the old value is read first,
	/// swapping a slot with itself leaves it as it was.
	/// </summary>
	internal unsafe static void SwapContainerRefs(Core.ReferencedContainerPtr* self, Core.ReferencedContainerPtr* other)
	{
		Core.ga.referenced_container* previous = (Core.ga.referenced_container*)(*(long*)self);
		*(long*)self = *(long*)other;
		*(long*)other = (long)previous;
	}

	internal unsafe static Core.ga.referenced_container* GetReferencedContainer(Core.ReferencedContainerPtr* self)
	{
		return (Core.ga.referenced_container*)(*(long*)self);
	}

	internal unsafe static Core.ga.referenced_container* PeekReferencedContainer(Core.ReferencedContainerPtr* self)
	{
		return (Core.ga.referenced_container*)(*(long*)self);
	}

	/// <summary>
	/// A plain reinterpretation at the same address with no offset adjustment. AsAbiAllocatorB does
	/// the same for Core.gb.
	/// </summary>
	internal unsafe static Core.abi_v1_allocator* AsAbiAllocator(Core.ga* self)
	{
		return (Core.abi_v1_allocator*)self;
	}

	internal unsafe static Core.ServiceLocatorRef* GetNativeBlock29DataAlt(Core.types.NativeBlock29* self)
	{
		return (Core.ServiceLocatorRef*)(*(long*)self);
	}

	internal unsafe static Core.types.iv* AsNativeBlock29Iv(Core.types.NativeBlock29* self)
	{
		return (Core.types.iv*)self;
	}

	/// <summary>
	/// Returns a fixed constant and never reads self. GetNativeBlock29MaxSize returns a different
	/// constant in the same way.
	/// </summary>
	internal unsafe static ulong GetNativeBlock25MaxSize(Core.types.NativeBlock25* self)
	{
		return 1152921504606846975uL;
	}

	internal unsafe static void NoOpNativeBlock25(Core.types.NativeBlock25* self)
	{
	}

	internal unsafe static Core.types.iw* AsNativeBlock25Iw(Core.types.NativeBlock25* self)
	{
		return (Core.types.iw*)self;
	}

	/// <summary>
	/// Leaves the section that EnterSyncLock entered, on the same thread.
	/// </summary>
	internal unsafe static void LeaveSyncLock(Core.CriticalSection* sync)
	{
		LeaveCriticalSection((_RTL_CRITICAL_SECTION*)sync);
	}

	internal unsafe static void EnterSyncLock(Core.CriticalSection* sync)
	{
		EnterCriticalSection((_RTL_CRITICAL_SECTION*)sync);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasIoRequestValue(Core.IoRequest* self)
	{
		return *(long*)self != 0;
	}

	/// <summary>
	/// pch runs on the same address first, and its result then overwrites the first 8 bytes of that
	/// memory.
	/// </summary>
	internal unsafe static void SetHdFromIp(std.hd* self)
	{
		*(long*)self = (long)pch((std.ip*)self);
	}

	/// <summary>
	/// A null self is skipped. Otherwise the pointer is reinterpreted as a container and passed to
	/// GetReferencedItem with 1u.
	/// </summary>
	internal unsafe static void DeleteCountedContainer(Core.iu* self)
	{
		if (self != null)
		{
			GetReferencedItem((Core.ga.referenced_container*)self, 1u);
		}
	}

	internal unsafe static Core.abi_v1_allocator* AsAbiAllocatorB(Core.gb* self)
	{
		return (Core.abi_v1_allocator*)self;
	}

	/// <summary>
	/// Zeroes the slot without calling ReleaseCountedContainer. Use it only after the pointer has
	/// been detached or released.
	/// </summary>
	internal unsafe static Core.ReferencedContainerPtr* ClearContainerRef(Core.ReferencedContainerPtr* self)
	{
		*(long*)self = 0L;
		return self;
	}

	internal unsafe static ulong GetNativeBlock29MaxSize(Core.types.NativeBlock29* self)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static Core.types.iv* CastNativeBlock29ToIv(Core.types.NativeBlock29* self)
	{
		return (Core.types.iv*)self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasHyValue(Core.types.hy* self)
	{
		return *(long*)self != 0;
	}

	internal unsafe static Core.types.iw* CastNativeBlock25ToIw(Core.types.NativeBlock25* self)
	{
		return (Core.types.iw*)self;
	}

	internal unsafe static void NoOpNativeBlock29(Core.types.NativeBlock29* self)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasJbValue(Core.types.jb* self)
	{
		return *(long*)self != 0;
	}

	/// <summary>
	/// Dereferences the iterator once and yields the Service pointer it holds. GetServiceAt does
	/// the same.
	/// </summary>
	internal unsafe static Core.ServiceRegistry.Service* GetServiceIt(Core.ServiceRegistry.Service** _It)
	{
		return (Core.ServiceRegistry.Service*)(*(long*)_It);
	}

	internal unsafe static Core.ServiceRegistry.Service* GetServiceAt(Core.ServiceRegistry.Service** _It)
	{
		return (Core.ServiceRegistry.Service*)(*(long*)_It);
	}

	/// <summary>
	/// This goes through AttachIObject with the attachReference tag, so p is stored with no count change.
	/// </summary>
	internal unsafe static Core.TargetSlot* SetIObjectHolder(Core.TargetSlot* self, Core.IObject* p)
	{
		AttachIObject(self, attachReference, p);
		return self;
	}

	internal unsafe static Core.ServiceRegistry.Service* ReturnService(Core.ServiceRegistry.Service* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Stores the container's address in the first field. SetEvContainer performs the identical
	/// store.
	/// </summary>
	internal unsafe static std.ev* InitEvFromNativeBlock25(std.ev* self, Core.types.NativeBlock25* _Cont)
	{
		*(long*)self = (long)_Cont;
		return self;
	}

	/// <summary>
	/// Moves ownership without count changes, and any pointer already in self is overwritten
	/// unreleased. With the same slot as both arguments, value v is read, the slot is zeroed, then
	/// v is written back, so v survives.
	/// </summary>
	internal unsafe static Core.ReferencedContainerPtr* MoveContainerRef(Core.ReferencedContainerPtr* self, Core.ReferencedContainerPtr* p)
	{
		Core.ga.referenced_container* value = (Core.ga.referenced_container*)(*(long*)p);
		*(long*)p = 0L;
		*(long*)self = (long)value;
		return self;
	}

	/// <summary>
	/// Returns refs exactly as given. obj is not touched.
	/// </summary>
	internal unsafe static uint ReturnRefCountServiceRegistry(Core.ServiceRegistry* obj, uint refs, void* unused)
	{
		return refs;
	}

	/// <summary>
	/// A null self is skipped before DestroyCursorSetWithFlags is called with 1u.
	/// </summary>
	internal unsafe static void DeleteCursorSet(Core.CursorSet* self)
	{
		if (self != null)
		{
			DestroyCursorSetWithFlags(self, 1u);
		}
	}

	internal unsafe static Core.ServiceLocatorRef* GetServiceLocatorHolderAt(Core.ServiceLocatorRef** _It)
	{
		return (Core.ServiceLocatorRef*)(*(long*)_It);
	}

	internal unsafe static Core.ServiceLocatorRef* GetServiceLocatorHolderIt(Core.ServiceLocatorRef** _It)
	{
		return (Core.ServiceLocatorRef*)(*(long*)_It);
	}

	/// <summary>
	/// Swaps the two pointers, not the Service objects they point to. The old left value is read
	/// first, so equal arguments are harmless.
	/// </summary>
	internal unsafe static void SwapServices(Core.ServiceRegistry.Service** _Left, Core.ServiceRegistry.Service** _Right)
	{
		Core.ServiceRegistry.Service* previous = (Core.ServiceRegistry.Service*)(*(long*)_Left);
		*(long*)_Left = *(long*)_Right;
		*(long*)_Right = (long)previous;
	}

	/// <summary>
	/// Returns whatever CopyServiceElements returns for the range from begin up to end.
	/// </summary>
	internal unsafe static Core.ServiceRegistry.Service* CopyServiceRange(Core.ServiceRegistry.Service* begin, Core.ServiceRegistry.Service* end, Core.ServiceRegistry.Service* @out)
	{
		return CopyServiceElements(begin, end, @out);
	}

	internal unsafe static uint ReturnRefCountServiceLocatorRegistry(Core.ServiceLocatorRegistry* obj, uint refs, void* unused)
	{
		return refs;
	}

	/// <summary>
	/// A null self is skipped before DestroyKeyMaterialWithFlags is called with 1u.
	/// </summary>
	internal unsafe static void DeleteServiceLocatorImpl(Core.KeyMaterial* self)
	{
		if (self != null)
		{
			DestroyKeyMaterialWithFlags(self, 1u);
		}
	}

	internal unsafe static void SwapReferencedContainers(Core.ga.referenced_container** _Left, Core.ga.referenced_container** _Right)
	{
		Core.ga.referenced_container* previous = (Core.ga.referenced_container*)(*(long*)_Left);
		*(long*)_Left = *(long*)_Right;
		*(long*)_Right = (long)previous;
	}

	/// <summary>
	/// The attach_ref_t tag only picks this overload. p is stored with no count change, and the
	/// previous value is overwritten without release.
	/// </summary>
	internal unsafe static Core.ReferencedContainerPtr* AttachReferencedContainer(Core.ReferencedContainerPtr* self, Core.attach_ref_t unused, Core.ga.referenced_container* p)
	{
		*(long*)self = (long)p;
		return self;
	}

	internal unsafe static void SwapServiceLocatorHolderPointers(Core.ServiceLocatorRef** _Left, Core.ServiceLocatorRef** _Right)
	{
		Core.ServiceLocatorRef* previous = (Core.ServiceLocatorRef*)(*(long*)_Left);
		*(long*)_Left = *(long*)_Right;
		*(long*)_Right = (long)previous;
	}

	internal unsafe static Core.ServiceLocatorRef* CopyServiceLocatorHolderRange(Core.ServiceLocatorRef* begin, Core.ServiceLocatorRef* end, Core.ServiceLocatorRef* @out)
	{
		return CopyLocatorHolders(begin, end, @out);
	}

	internal unsafe static Core.vector_detail.VectorBlock01* SetVectorBlock01Element(Core.vector_detail.VectorBlock01* self, Core.ServiceLocatorRef* element)
	{
		*(long*)self = (long)element;
		return self;
	}

	/// <summary>
	/// Returns the address of the holder's own field, so a write through the result changes the
	/// holder.
	/// </summary>
	internal unsafe static Core.KeyMaterial** ServiceLocatorImplSlot(Core.KeyMaterialPtr* self)
	{
		return (Core.KeyMaterial**)self;
	}

	internal unsafe static Core.KeyMaterialPtr* ClearServiceLocatorImplHolder(Core.KeyMaterialPtr* self)
	{
		*(long*)self = 0L;
		return self;
	}

	internal unsafe static void SwapCursorSetHolders(Core.CursorSetPtr* self, Core.CursorSetPtr* other)
	{
		Core.CursorSet* previous = (Core.CursorSet*)(*(long*)self);
		*(long*)self = *(long*)other;
		*(long*)other = (long)previous;
	}

	internal unsafe static Core.CursorSet** CursorSetSlot(Core.CursorSetPtr* self)
	{
		return (Core.CursorSet**)self;
	}

	/// <summary>
	/// Hands the pointer to the caller and leaves 0 behind, so a later ReleaseContainerRef on this
	/// slot skips the release.
	/// </summary>
	internal unsafe static Core.ga.referenced_container* DetachReferencedContainer(Core.ReferencedContainerPtr* self)
	{
		long value = *(long*)self;
		*(long*)self = 0L;
		return (Core.ga.referenced_container*)value;
	}

	internal unsafe static std.ev* ReturnEv(std.ev* self)
	{
		return self;
	}

	internal unsafe static std.ev* SetEvContainer(std.ev* self, Core.types.NativeBlock25* _Cont)
	{
		*(long*)self = (long)_Cont;
		return self;
	}

	internal unsafe static void SwapServiceLocatorHolders(Core.ServiceLocatorRef* self, Core.ServiceLocatorRef* other)
	{
		Core.IServiceLocator* previous = (Core.IServiceLocator*)(*(long*)self);
		*(long*)self = *(long*)other;
		*(long*)other = (long)previous;
	}

	/// <summary>
	/// Returns the old value after storing the new one. These are two plain memory accesses, not
	/// one atomic step, so concurrent callers need a lock around it.
	/// </summary>
	internal unsafe static Core.ga.referenced_container* ExchangeContainer(Core.ga.referenced_container** val, Core.ga.referenced_container* newVal)
	{
		long previous = *(long*)val;
		*(long*)val = (long)newVal;
		return (Core.ga.referenced_container*)previous;
	}

	internal unsafe static void NoOpApz(Core.detail.apz* self)
	{
	}

	internal unsafe static void NoOpJv(Core.detail.jv* self)
	{
	}

	/// <summary>
	/// This follows the same order as MoveContainerRef: read, zero the source, then write.
	/// </summary>
	internal unsafe static Core.CursorSetPtr* MoveCursorSet(Core.CursorSetPtr* self, Core.CursorSetPtr* p)
	{
		Core.CursorSet* value = (Core.CursorSet*)(*(long*)p);
		*(long*)p = 0L;
		*(long*)self = (long)value;
		return self;
	}

	/// <summary>
	/// Moves a KeyMaterial pointer into a ServiceLocatorRef slot unchanged, with no cast
	/// adjustment. The source is zeroed, as in the other Move* helpers.
	/// </summary>
	internal unsafe static Core.ServiceLocatorRef* MoveServiceLocatorFromImplHolder(Core.ServiceLocatorRef* self, Core.KeyMaterialPtr* p)
	{
		Core.KeyMaterial* value = (Core.KeyMaterial*)(*(long*)p);
		*(long*)p = 0L;
		*(long*)self = (long)value;
		return self;
	}

	internal unsafe static void NoOpServiceRange(Core.ServiceRegistry.Service** _First, Core.ServiceRegistry.Service** _Last)
	{
	}

	/// <summary>
	/// Copies the iterator position, meaning the pointer value, not the element.
	/// </summary>
	internal unsafe static void AssignServiceIt(Core.ServiceRegistry.Service** _It, Core.ServiceRegistry.Service** _UIt)
	{
		*(long*)_It = *(long*)_UIt;
	}

	internal unsafe static Core.ReferencedContainerPtr* ReturnContainerRef(Core.ReferencedContainerPtr* _Arg)
	{
		return _Arg;
	}

	internal unsafe static Core.CursorSetPtr* ReturnCursorSetHolder(Core.CursorSetPtr* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// This follows the same order as MoveContainerRef: read, zero the source, then write.
	/// </summary>
	internal unsafe static Core.KeyMaterialPtr* MoveServiceLocatorImpl(Core.KeyMaterialPtr* self, Core.KeyMaterialPtr* p)
	{
		Core.KeyMaterial* value = (Core.KeyMaterial*)(*(long*)p);
		*(long*)p = 0L;
		*(long*)self = (long)value;
		return self;
	}

	internal unsafe static Core.KeyMaterialPtr* ReturnServiceLocatorImplHolder(Core.KeyMaterialPtr* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void NoOpServiceLocatorHolderRange(Core.ServiceLocatorRef** _First, Core.ServiceLocatorRef** _Last)
	{
	}

	internal unsafe static void AssignServiceLocatorHolderIt(Core.ServiceLocatorRef** _It, Core.ServiceLocatorRef** _UIt)
	{
		*(long*)_It = *(long*)_UIt;
	}

	internal unsafe static Core.ServiceRegistry.Service** ReturnServiceIt(Core.ServiceRegistry.Service** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// n only decides whether anything happens. For n of 3, AssignServices still runs once, with
	/// ptr as the destination and the pointer in self's first field as the source.
	/// </summary>
	internal unsafe static void CopyVectorBlock07First(Core.vector_detail.VectorBlock07* self, Core.ServiceRegistry.Service* ptr, ulong n)
	{
		if (n != 0)
		{
			AssignServices(ptr, (Core.ServiceRegistry.Service*)(*(long*)self));
		}
	}

	internal unsafe static Core.ServiceRegistry.Service* CopyServiceRangeAlt(Core.ServiceRegistry.Service* begin, Core.ServiceRegistry.Service* end, Core.ServiceRegistry.Service* @out)
	{
		return CopyServiceElements(begin, end, @out);
	}

	internal unsafe static std.iq* ReturnIq(std.iq* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std._Zero_then_variadic_args_t* ReturnZeroThenVariadic(std._Zero_then_variadic_args_t* _Arg)
	{
		return _Arg;
	}

	internal unsafe static Core.ga.referenced_container** ReturnContainerIt(Core.ga.referenced_container** _Arg)
	{
		return _Arg;
	}

	internal unsafe static Core.ga.referenced_container* ReturnContainer(Core.ga.referenced_container* @object)
	{
		return @object;
	}

	internal unsafe static Core.ServiceLocatorRef** ReturnServiceLocatorHolderIt(Core.ServiceLocatorRef** _Arg)
	{
		return _Arg;
	}

	internal unsafe static void AssignHuIt(std.hu** _Obj, std.hu** source)
	{
		*(long*)_Obj = *(long*)source;
	}

	internal unsafe static Core.ServiceLocatorRef* CopyServiceLocatorHolderRangeAlt(Core.ServiceLocatorRef* begin, Core.ServiceLocatorRef* end, Core.ServiceLocatorRef* @out)
	{
		return CopyLocatorHolders(begin, end, @out);
	}

	internal unsafe static void SwapCursorSetPointers(Core.CursorSet** _Left, Core.CursorSet** _Right)
	{
		Core.CursorSet* previous = (Core.CursorSet*)(*(long*)_Left);
		*(long*)_Left = *(long*)_Right;
		*(long*)_Right = (long)previous;
	}

	internal unsafe static Core.types.NativeBlock25* ReturnNativeBlock25(Core.types.NativeBlock25* _Val)
	{
		return _Val;
	}

	internal unsafe static void SwapServiceLocatorPointers(Core.IServiceLocator** _Left, Core.IServiceLocator** _Right)
	{
		Core.IServiceLocator* previous = (Core.IServiceLocator*)(*(long*)_Left);
		*(long*)_Left = *(long*)_Right;
		*(long*)_Right = (long)previous;
	}

	internal unsafe static void ClearKeyDigest16(Core.KeyDigest16* self)
	{
		*(long*)self = 0L;
	}

	internal unsafe static Core.vector_detail.VectorBlock05* SetVectorBlock05Iter(Core.vector_detail.VectorBlock05* self, Core.ServiceLocatorRef* iter)
	{
		*(long*)self = (long)iter;
		return self;
	}

	/// <summary>
	/// Returns the held pointer and zeroes the holder, so the caller now owns it.
	/// </summary>
	internal unsafe static Core.KeyMaterial* ReleaseServiceLocatorImpl(Core.KeyMaterialPtr* self)
	{
		long value = *(long*)self;
		*(long*)self = 0L;
		return (Core.KeyMaterial*)value;
	}

	internal unsafe static Core.CursorSet* ReleaseCursorSet(Core.CursorSetPtr* self)
	{
		long value = *(long*)self;
		*(long*)self = 0L;
		return (Core.CursorSet*)value;
	}

	internal unsafe static std.ip* ReturnIp(std.ip* self)
	{
		return self;
	}

	/// <summary>
	/// Stores newVal and returns the previous pointer, in two plain steps with no count changes.
	/// </summary>
	internal unsafe static Core.KeyMaterial* ExchangeServiceLocatorImpl(Core.KeyMaterial** val, Core.KeyMaterial* newVal)
	{
		long previous = *(long*)val;
		*(long*)val = (long)newVal;
		return (Core.KeyMaterial*)previous;
	}

	internal unsafe static Core.CursorSet* ExchangeCursorSet(Core.CursorSet** val, Core.CursorSet* newVal)
	{
		long previous = *(long*)val;
		*(long*)val = (long)newVal;
		return (Core.CursorSet*)previous;
	}

	internal unsafe static Core.CursorSetPtr* AttachCursorSet(Core.CursorSetPtr* self, Core.attach_ref_t unused, Core.CursorSet* p)
	{
		*(long*)self = (long)p;
		return self;
	}

	internal unsafe static Core.ServiceLocatorRef* AttachServiceLocatorImplAsLocator(Core.ServiceLocatorRef* self, Core.attach_ref_t unused, Core.KeyMaterial* p)
	{
		*(long*)self = (long)p;
		return self;
	}

	internal unsafe static Core.KeyMaterialPtr* AttachServiceLocatorImpl(Core.KeyMaterialPtr* self, Core.attach_ref_t unused, Core.KeyMaterial* p)
	{
		*(long*)self = (long)p;
		return self;
	}

	internal unsafe static void CopyServiceOut(Core.ServiceRegistry.Service* @out, Core.ServiceRegistry.Service* @in)
	{
		AssignServices(@out, @in);
	}

	internal unsafe static Core.ga.referenced_container* ReturnContainerAlt(Core.ga.referenced_container* @object)
	{
		return @object;
	}

	internal unsafe static Core.ga.referenced_container* ReturnContainerWithAlloc(std.cn unused, Core.ga.referenced_container* @object, Core.mpl_v2.fo tag)
	{
		return @object;
	}

	internal unsafe static std.hu** ReturnHuIt(std.hu** _Arg)
	{
		return _Arg;
	}

	internal unsafe static Core.CursorSet** ReturnCursorSetIt(Core.CursorSet** _Arg)
	{
		return _Arg;
	}

	internal unsafe static Core.IServiceLocator** ReturnServiceLocatorIt(Core.IServiceLocator** _Arg)
	{
		return _Arg;
	}

	internal unsafe static void ClearKeyQuad(Core.KeyQuad* self)
	{
		*(long*)self = 0L;
	}

	internal unsafe static Core.CursorSet* ReturnCursorSet(Core.CursorSet* @object)
	{
		return @object;
	}

	/// <summary>
	/// A plain reinterpretation at the same address. It relies on the IServiceLocator part starting
	/// at offset 0 of KeyMaterial.
	/// </summary>
	internal unsafe static Core.IServiceLocator* CastServiceLocatorImplToLocator(Core.KeyMaterial* @object)
	{
		return (Core.IServiceLocator*)@object;
	}

	/// <summary>
	/// Steps 16 bytes per element. An _Off of 3 adds 48 to the stored pointer, and an _Off of -2
	/// subtracts 32.
	/// </summary>
	internal unsafe static void AdvanceServiceIt(Core.ServiceRegistry.Service** _Where, long _Off)
	{
		*(long*)_Where = *(long*)_Where + _Off * 16;
	}

	internal unsafe static Core.KeyMaterial* ReturnServiceLocatorImpl(Core.KeyMaterial* @object)
	{
		return @object;
	}

	/// <summary>
	/// The end pointer is first + n * 8. For example, n = 4 gives first + 32. When n is 0, CopyLocatorHoldersUnchecked is
	/// not called at all.
	/// </summary>
	internal unsafe static void CopyVectorBlock05Range(Core.vector_detail.VectorBlock05* self, Core.ServiceLocatorRef* ptr, ulong n)
	{
		if (n != 0)
		{
			long first = *(long*)self;
			CopyLocatorHoldersUnchecked((Core.ServiceLocatorRef*)first, (Core.ServiceLocatorRef*)(first + (long)(n * 8)), ptr);
		}
	}

	internal unsafe static void FillServiceLocatorHolderRange(Core.ServiceLocatorRef* begin, Core.ServiceLocatorRef* end, Core.ServiceLocatorRef* @in)
	{
		FillLocatorHolders(begin, end, @in);
	}

	/// <summary>
	/// Uses MergeServices, whereas AssignServiceCopy and AssignServiceValue use AssignServices for
	/// the same argument shapes.
	/// </summary>
	internal unsafe static void CopyServiceValue(Core.ServiceRegistry.Service* @out, Core.ServiceRegistry.Service* @in)
	{
		MergeServices(@out, @in);
	}

	/// <summary>
	/// Forwards to GetServiceValue with 0u as the second argument.
	/// </summary>
	internal unsafe static void ResetService(Core.ServiceRegistry.Service* p)
	{
		GetServiceValue(p, 0u);
	}

	internal unsafe static void AssignServiceCopy(Core.ServiceRegistry.Service* @out, Core.ServiceRegistry.Service* @in)
	{
		AssignServices(@out, @in);
	}

	internal unsafe static Core.ga.referenced_container* ReturnContainerWithAllocFr(std.cn unused, Core.ga.referenced_container* @object, Core.mpl_v2.fr tag)
	{
		return @object;
	}

	/// <summary>
	/// Passes 0u to DestroyLocatorHolderWithFlags, unlike the 1u passed by DeleteCursorSet and
	/// DeleteServiceLocatorImpl.
	/// </summary>
	internal unsafe static void ResetServiceLocatorHolder(Core.ServiceLocatorRef* p)
	{
		DestroyLocatorHolderWithFlags(p, 0u);
	}

	/// <summary>
	/// self is read as a Service, so RefSlot16E must have the Service layout at offset 0.
	/// </summary>
	internal unsafe static void CopyRefSlot16EToService(Core.detail.RefSlot16E* self, Core.ServiceRegistry.Service* dst)
	{
		MergeServices(dst, (Core.ServiceRegistry.Service*)self);
	}

	/// <summary>
	/// self is not used, so this is MergeServices on dst and src alone.
	/// </summary>
	internal unsafe static void CopyServiceWithRefSlot16E(Core.detail.RefSlot16E* self, Core.ServiceRegistry.Service* dst, Core.ServiceRegistry.Service* src)
	{
		MergeServices(dst, src);
	}

	internal unsafe static void NoOpRefSlot16E(Core.detail.RefSlot16E* self, Core.ServiceRegistry.Service* unused)
	{
	}

	/// <summary>
	/// Writes src into self viewed as a Service and returns self.
	/// </summary>
	internal unsafe static Core.detail.RefSlot16E* AssignRefSlot16EFromService(Core.detail.RefSlot16E* self, Core.ServiceRegistry.Service* src)
	{
		AssignServices((Core.ServiceRegistry.Service*)self, src);
		return self;
	}

	internal unsafe static void NoOpApzDestroy(Core.detail.apz* self)
	{
	}

	internal unsafe static void NoOpJvDestroy(Core.detail.jv* self)
	{
	}

	internal unsafe static Core.CursorSet* ReturnCursorSetWithAlloc(std.cn unused, Core.CursorSet* @object, Core.mpl_v2.apu tag)
	{
		return @object;
	}

	internal unsafe static Core.IServiceLocator* CastServiceLocatorImplToLocatorWithAlloc(std.cn unused, Core.KeyMaterial* @object, Core.mpl_v2.eh tag)
	{
		return (Core.IServiceLocator*)@object;
	}

	internal unsafe static Core.KeyMaterial* ReturnServiceLocatorImplWithAlloc(std.cn unused, Core.KeyMaterial* @object, Core.mpl_v2.apv tag)
	{
		return @object;
	}

	/// <summary>
	/// Steps 8 bytes per element. An _Off of 4 adds 32 to the stored pointer.
	/// </summary>
	internal unsafe static void AdvanceServiceLocatorHolderIt(Core.ServiceLocatorRef** _Where, long _Off)
	{
		*(long*)_Where = *(long*)_Where + _Off * 8;
	}

	/// <summary>
	/// Forwards to CopyLocatorHoldersUnchecked and returns its result, the same as
	/// CopyServiceLocatorHolderRangeOutAlt.
	/// </summary>
	internal unsafe static Core.ServiceLocatorRef* CopyServiceLocatorHolderRangeOut(Core.ServiceLocatorRef* begin, Core.ServiceLocatorRef* end, Core.ServiceLocatorRef* @out)
	{
		return CopyLocatorHoldersUnchecked(begin, end, @out);
	}

	internal unsafe static void FillServiceLocatorHolderRangeAlt(Core.ServiceLocatorRef* begin, Core.ServiceLocatorRef* end, Core.ServiceLocatorRef* @in)
	{
		FillLocatorHolders(begin, end, @in);
	}

	internal unsafe static void AssignServiceValue(Core.ServiceRegistry.Service* @out, Core.ServiceRegistry.Service* @in)
	{
		AssignServices(@out, @in);
	}

	internal unsafe static Core.ServiceLocatorRef* CopyServiceLocatorHolderRangeOutAlt(Core.ServiceLocatorRef* begin, Core.ServiceLocatorRef* end, Core.ServiceLocatorRef* @out)
	{
		return CopyLocatorHoldersUnchecked(begin, end, @out);
	}

	internal unsafe static void NoOpRefSlot8D(Core.detail.RefSlot8D* self, Core.ServiceLocatorRef* unused)
	{
	}

	internal unsafe static Core.ServiceLocatorRef* CastToServiceLocatorHolder(Core.la* self)
	{
		return (Core.ServiceLocatorRef*)self;
	}

	internal unsafe static void* CastLaToVoid(Core.la* self)
	{
		return self;
	}

	internal unsafe static void AssignServiceLocatorHolder(Core.ServiceLocatorRef* @out, Core.ServiceLocatorRef* @in)
	{
		long iSvcPtr = *(long*)@in;
		AttachServiceLocator(@out, attachReference, (Core.IServiceLocator*)iSvcPtr);
	}

	internal unsafe static void AssignServiceLocatorHolderAlt(Core.ServiceLocatorRef* @out, Core.ServiceLocatorRef* @in)
	{
		long iSvcPtr = *(long*)@in;
		AttachServiceLocator(@out, attachReference, (Core.IServiceLocator*)iSvcPtr);
	}

	internal unsafe static Core.ServiceLocatorRef* ReturnServiceLocatorHolder(Core.ServiceLocatorRef* _Arg)
	{
		return _Arg;
	}

	internal unsafe static Core.IObject** ReturnIObjectIt(Core.IObject** _Arg)
	{
		return _Arg;
	}

	internal unsafe static void SwapIObjectPointers(Core.IObject** _Left, Core.IObject** _Right)
	{
		Core.IObject* previous = (Core.IObject*)(*(long*)_Left);
		*(long*)_Left = *(long*)_Right;
		*(long*)_Right = (long)previous;
	}

	/// <summary>
	/// Swaps the IObject pointers held in the two slots with no count changes.
	/// </summary>
	internal unsafe static void SwapIObjectHolders(Core.TargetSlot* self, Core.TargetSlot* other)
	{
		Core.IObject* previous = (Core.IObject*)(*(long*)self);
		*(long*)self = *(long*)other;
		*(long*)other = (long)previous;
	}

	/// <summary>
	/// Only memory_order_seq_cst gives a full fence here; every other order returns without a
	/// barrier. Interlocked.CompareExchange acts as a full fence in .NET, and swapping 0 for 0
	/// leaves fenceTarget unchanged whatever it holds.
	/// </summary>
	internal static void atomic_thread_fence(std.memory_order _Order)
	{
		if (_Order != 0 && _Order == std.memory_order.memory_order_seq_cst)
		{
			Interlocked.CompareExchange(ref fenceTarget, 0, 0);
		}
	}

	internal unsafe static Core.IObject* ReadIObject(Core.TargetSlot* self)
	{
		return (Core.IObject*)(*(long*)self);
	}

	internal unsafe static Core.TargetSlot* ReturnIObjectHolder(Core.TargetSlot* _Arg)
	{
		return _Arg;
	}

	internal unsafe static Core.IObject* ReturnIObjectWithAlloc(std.cn unused, Core.IObject* @object, Core.mpl_v2.es tag)
	{
		return @object;
	}

	internal unsafe static Core.IObject* ReturnIObject(Core.IObject* @object)
	{
		return @object;
	}

	/// <summary>
	/// The tag is ignored. p is stored directly and any previous pointer is overwritten without
	/// release.
	/// </summary>
	internal unsafe static Core.TargetSlot* AttachIObject(Core.TargetSlot* self, Core.attach_ref_t unused, Core.IObject* p)
	{
		*(long*)self = (long)p;
		return self;
	}

	/// <summary>
	/// Stores newVal and returns the previous IObject pointer. This is not atomic.
	/// </summary>
	internal unsafe static Core.IObject* ExchangeIObject(Core.IObject** val, Core.IObject* newVal)
	{
		long previous = *(long*)val;
		*(long*)val = (long)newVal;
		return (Core.IObject*)previous;
	}

	/// <summary>
	/// Returns the held IObject and zeroes the slot, passing ownership to the caller.
	/// </summary>
	internal unsafe static Core.IObject* ReleaseIObject(Core.TargetSlot* self)
	{
		long value = *(long*)self;
		*(long*)self = 0L;
		return (Core.IObject*)value;
	}

	/// <summary>
	/// This follows the same order as MoveContainerRef: read, zero the source, then write.
	/// </summary>
	internal unsafe static Core.TargetSlot* MoveIObject(Core.TargetSlot* self, Core.TargetSlot* p)
	{
		Core.IObject* value = (Core.IObject*)(*(long*)p);
		*(long*)p = 0L;
		*(long*)self = (long)value;
		return self;
	}

	/// <summary>
	/// Forwards to __ExceptionPtrDestroy. Call it once per exception_ptr.
	/// </summary>
	internal unsafe static void DestroyExceptionPtr(std.exception_ptr* self)
	{
		__ExceptionPtrDestroy(self);
	}

	/// <summary>
	/// Copies through __ExceptionPtrCopy and returns self so assignments can be chained.
	/// </summary>
	[SpecialName]
	internal unsafe static std.exception_ptr* CopyExceptionPtr(std.exception_ptr* self, std.exception_ptr* _Rhs)
	{
		__ExceptionPtrCopy(self, _Rhs);
		return self;
	}

	/// <summary>
	/// Takes the first 8 bytes of the parent, or 0 when the parent is null, so a detached iterator
	/// starts with a zero field.
	/// </summary>
	internal unsafe static void InitIteratorBase(std._Iterator_base12* self, std._Container_base12* _Parent)
	{
		if (_Parent != null)
		{
			*(long*)self = *(long*)_Parent;
		}
		else
		{
			*(long*)self = 0L;
		}
	}

	/// <summary>
	/// Nothing is copied. The source is ignored and self is returned as it is.
	/// </summary>
	[SpecialName]
	internal unsafe static std.ara* AssignAra(std.ara* self, std.ara* unused)
	{
		return self;
	}

	/// <summary>
	/// A C# pointer cast never adjusts the address, so each Dispose* helper relies on the
	/// Core.Exception part sitting at offset 0 of the passed type before DestroyException receives it.
	/// </summary>
	internal unsafe static void DisposeRuntimeError(Core.RuntimeError* exception)
	{
		DestroyException((Core.Exception*)exception);
	}

	internal unsafe static void DisposeHandshakeState(Core.HandshakeState* exception)
	{
		DestroyException((Core.Exception*)exception);
	}

	internal unsafe static void DisposeCheckFailed(Core.CheckFailedException* exception)
	{
		DestroyException((Core.Exception*)exception);
	}

	internal unsafe static void DisposeErrorTrace(Core.ErrorTrace* exception)
	{
		DestroyException((Core.Exception*)exception);
	}

	internal unsafe static void DisposeCheckResultFailed(Core.CheckResultFailedException* exception)
	{
		DestroyException((Core.Exception*)exception);
	}

	internal unsafe static void DisposeDiagnosticLog(Core.DiagnosticLog* exception)
	{
		DestroyException((Core.Exception*)exception);
	}

	internal unsafe static void DisposeBadQueryInterface(Core.BadQueryInterfaceException* exception)
	{
		DestroyException((Core.Exception*)exception);
	}

	internal unsafe static void DisposeSessionCache(Core.SessionCache* exception)
	{
		DestroyException((Core.Exception*)exception);
	}

	/// <summary>
	/// Writes 1 whatever the source holds, so a source holding 5 still leaves self at 1.
	/// </summary>
	[SpecialName]
	internal unsafe static Core.detail.RefCounter* AssignRefCounter(Core.detail.RefCounter* self, Core.detail.RefCounter* unused)
	{
		*(int*)self = 1;
		return self;
	}

	/// <summary>
	/// Copies the single 8-byte field from source into self.
	/// </summary>
	[SpecialName]
	internal unsafe static Core.detail.polymorphic_allocator_base* AssignAllocatorBase(Core.detail.polymorphic_allocator_base* self, Core.detail.polymorphic_allocator_base* source)
	{
		*(long*)self = *(long*)source;
		return self;
	}

	/// <summary>
	/// Copies the 4-byte code. The same pattern is used by AssignSuccessCode and AssignCountFlag4.
	/// </summary>
	[SpecialName]
	internal unsafe static Core.error_code_t* AssignErrorCode(Core.error_code_t* self, Core.error_code_t* other)
	{
		*(int*)self = *(int*)other;
		return self;
	}

	[SpecialName]
	internal unsafe static Core.success_code_t* AssignSuccessCode(Core.success_code_t* self, Core.success_code_t* other)
	{
		*(int*)self = *(int*)other;
		return self;
	}

	[SpecialName]
	internal unsafe static Core.CountFlag4* AssignCountFlag4(Core.CountFlag4* self, Core.CountFlag4* other)
	{
		*(int*)self = *(int*)other;
		return self;
	}

	/// <summary>
	/// Casts the first 4 bytes to valtype_t without a range check. A value outside the enum comes
	/// back as it is.
	/// </summary>
	internal unsafe static Core.types.variant_t.valtype_t GetVariantType(Core.types.variant_t* self)
	{
		return (Core.types.variant_t.valtype_t)(*(int*)self);
	}

	/// <summary>
	/// Stores only the variant's address, so the variant must outlive the visitor.
	/// </summary>
	internal unsafe static Core.types.variant_t.init_variant_visitor* InitVariantVisitor(Core.types.variant_t.init_variant_visitor* self, Core.types.variant_t* variant)
	{
		*(long*)self = (long)variant;
		return self;
	}

	/// <summary>
	/// Stores the pointer as given, without copying the descriptor, so the descriptor must stay
	/// valid for as long as firstDescriptor is used.
	/// </summary>
	internal unsafe static void SetSerObjDescriptor(Core.SerObjDescriptor* initVal)
	{
		firstDescriptor = initVal;
	}

	/// <summary>
	/// This always returns true, so callers never see a failure from here. The destination is
	/// passed to InitNativeBlock38 before CopyNativeBlock38 receives both blocks.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool CopyNativeBlock38Value(Core.MediaSink* self, void* from, void* to)
	{
		InitNativeBlock38((Core.types.NativeBlock38*)to);
		CopyNativeBlock38((Core.types.NativeBlock38*)to, (Core.types.NativeBlock38*)from);
		return true;
	}

	internal unsafe static void DestroyNativeBlock38Value(Core.MediaSink* self, void* obj)
	{
		// self is not used. The object is destroyed through DestroyNativeBlock38.
		DestroyNativeBlock38((Core.types.NativeBlock38*)obj);
	}

	/// <summary>
	/// A null other selects the one-argument ConstructNativeBlock38 overload on obj alone.
	/// </summary>
	internal unsafe static void AssignNativeBlock38Value(Core.MediaSink* self, void* obj, void* other)
	{
		if (other != null)
		{
			ConstructNativeBlock38((Core.types.NativeBlock38*)obj, (Core.types.NativeBlock38*)other);
			return;
		}
		ConstructNativeBlock38((Core.types.NativeBlock38*)obj);
	}

	/// <summary>
	/// GetSerObjDescriptor returns secondDescriptor, the slot this method fills, not firstDescriptor
	/// or thirdDescriptor. All three setters are plain static stores with no locking, so a setter
	/// must run before any reader on another thread.
	/// </summary>
	internal unsafe static void SetSecondSerObjDescriptor(Core.SerObjDescriptor* initVal)
	{
		secondDescriptor = initVal;
	}

	internal unsafe static Core.SerObjDescriptor* GetSerObjDescriptor()
	{
		return secondDescriptor;
	}

	internal unsafe static void SetThirdSerObjDescriptor(Core.SerObjDescriptor* initVal)
	{
		// Fills thirdDescriptor in the same unsynchronized way as the other two setters.
		thirdDescriptor = initVal;
	}
}
