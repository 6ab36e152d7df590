/*
 * Unsafe helpers that let native licensing structures and managed code exchange values through raw
 * memory slots, mostly by reading or writing the first 8 bytes of a native struct as a pointer or
 * 64-bit value. Four families of GCHandle helpers keep managed licensing objects reachable from
 * native memory: Alloc stores a handle with a null target, Set replaces the target, Get casts it
 * back, and Free releases it and zeroes the slot. Sequence-buffer and container helpers forward to
 * AssignSequenceBase, AssignContainerBase and DestroySequenceBuffer. Several members are
 * fixed-result stubs. Two managed routines count days until a UTC expiration date and turn native
 * result codes into LicenseOperationResult values.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using Enterprise.Common.Interop.Interfaces;
using Enterprise.Pelnelix.Interfaces.Licensing;

internal partial class Module1 {
	/// <summary>
	/// Identity pass-through: returns the same address it receives and touches no memory, so the
	/// caller can use a base-typed view without a copy.
	/// </summary>
	internal static unsafe Core.types.ContainerBase* ReturnContainerBase(Core.types.ContainerBase* _Arg) {
		return _Arg;
	}
	/// <summary>
	/// Copies through the base-type view by forwarding to AssignContainerBase, then returns the
	/// destination so calls can be chained; both pointers must refer to valid containers.
	/// </summary>
	internal static unsafe Core.types.Container* AssignContainer(Core.types.Container* container, Core.types.Container* other) {
		AssignContainerBase((Core.types.ContainerBase*) container, (Core.types.ContainerBase*) other);
		return container;
	}
	internal static unsafe byte** ReturnBytePointerRef(byte** _Arg) {
		return _Arg;
	}
	/// <summary>
	/// Exchanges the two stored pointers by reading and writing each slot as a 64-bit value, which
	/// assumes 8-byte pointers. Example: if *_Left holds p and *_Right holds q, afterwards *_Left
	/// holds q and *_Right holds p; the bytes they point to are not moved.
	/// </summary>
	internal static unsafe void SwapBytePointers(byte** _Left, byte** _Right) {
		byte* held = (byte*) *(long*) _Left;
		*(long*) _Left = *(long*) _Right;
		*(long*) _Right = (long) held;
	}
	internal static unsafe Core.types.SequenceBase* ReturnSequenceBase(Core.types.SequenceBase* _Arg) {
		return _Arg;
	}
	/// <summary>
	/// Treats the 52-type block as a SequenceBase for the copy, so its data is replaced by the
	/// contents of other; returns buffer for chaining.
	/// </summary>
	internal static unsafe Core.types.NativeBlock52* AssignSequenceBuffer(Core.types.NativeBlock52* buffer, Core.types.NativeBlock52* other) {
		AssignSequenceBase((Core.types.SequenceBase*) buffer, (Core.types.SequenceBase*) other);
		return buffer;
	}
	/// <summary>
	/// The pointer argument is never read; the slot's first 8 bytes are set to zero whatever is
	/// passed.
	/// </summary>
	internal static unsafe Core.PointerSlot* ClearPointerSlot(Core.PointerSlot* slot, void* pointer) {
		*(long*) slot = 0;
		return slot;
	}
	/// <summary>
	/// Returns the data pointer held in the buffer's first 8 bytes; nothing is copied and no length
	/// or terminator is checked.
	/// </summary>
	internal static unsafe char* GetCharBufferData(Core.types.CharBuffer* buffer) {
		return (char*) *(long*) buffer;
	}
	/// <summary>
	/// True when the handle's first 8 bytes are nonzero, false for a zeroed handle; the value is
	/// marshalled as a one-byte bool.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)] internal static unsafe bool IsFlagHandleSet(Core.FlagHandle* flagHandle) {
		return *(long*) flagHandle != 0;
	}
	/// <summary>
	/// Disposes through the shared DisposeException routine, reached by casting to the base
	/// exception type.
	/// </summary>
	internal static unsafe void DisposeInvalidResultError(Core.InvalidResultException* exception) {
		DisposeException((Core.Exception*) exception);
	}
	/// <summary>
	/// Despite the parameter name, the argument is a CipherContext, cast to the base exception type
	/// and passed to the same DisposeException routine.
	/// </summary>
	internal static unsafe void DisposeErrorInfo(Core.CipherContext* exception) {
		DisposeException((Core.Exception*) exception);
	}
	/// <summary>
	/// This and the next two range helpers have empty bodies: the bytes between begin and end are
	/// not read or changed.
	/// </summary>
	internal static unsafe void NoOpByteRangeA(byte* begin, byte* end) {
	}
	internal static unsafe void NoOpByteRangeB(byte* begin, byte* end) {
	}
	internal static unsafe void NoOpByteRangeC(byte* begin, byte* end) {
	}
	/// <summary>
	/// Reports whether the sequence holds a nonzero first pointer; a zero-initialized sequence
	/// yields false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)] internal static unsafe bool IsSequenceBaseSet(Core.types.SequenceBase* sequence) {
		return *(long*) sequence != 0;
	}
	/// <summary>
	/// Always returns the same fixed negative result code and never reads its argument, so a caller
	/// checking for a non-negative result will see failure.
	/// </summary>
	internal static unsafe int GetCytazoStatusEventNotImplemented(cytazo.ICytazoStatusEvent* a) {
		return -2147483581;
	}
	/// <summary>
	/// Returns 0 without reading the dispatcher or the availability flag; nothing is stored.
	/// </summary>
	internal static unsafe int SetCytazoAvailability(Enterprise.AI.Interop.CytazoStatusEventDispatcher* a, [MarshalAs(UnmanagedType.U1)] bool available) {
		return 0;
	}
	internal static unsafe int GetCytazoDispatcherResult(Enterprise.AI.Interop.CytazoStatusEventDispatcher* a) {
		return 0;
	}
	/// <summary>
	/// Reads the strategy's first 8 bytes as the locator interface pointer; no reference count is
	/// changed and a zeroed strategy yields null.
	/// </summary>
	internal static unsafe Core.IServiceLocator* GetServiceLocatorFromStrategy(Core.DirectServiceStrategy* strategy) {
		return (Core.IServiceLocator*) *(long*) strategy;
	}
	/// <summary>
	/// This and the next helper return their interface pointer unchanged, with no cast or reference
	/// count change.
	/// </summary>
	internal static unsafe licensing.facade.product.IBasesInfoProvider* PassBasesInfoProvider(licensing.facade.product.IBasesInfoProvider* a) {
		return a;
	}
	internal static unsafe licensing.facade.product.ITrustedCAProvider* PassTrustedCAProvider(licensing.facade.product.ITrustedCAProvider* a) {
		return a;
	}
	/// <summary>
	/// Each of the eight counter accessors from here on returns 0 without reading its argument.
	/// </summary>
	internal static unsafe uint GetCounterAValue(Core.NodeLink* a) {
		return 0;
	}
	internal static unsafe uint GetCounterAStatus(Core.NodeLink* a) {
		return 0;
	}
	internal static unsafe uint GetCounterBValue(Core.TimerHandle* a) {
		return 0;
	}
	internal static unsafe uint GetCounterBStatus(Core.TimerHandle* a) {
		return 0;
	}
	internal static unsafe uint GetCounterCValue(Core.RangeIndex* a) {
		return 0;
	}
	internal static unsafe uint GetCounterCStatus(Core.RangeIndex* a) {
		return 0;
	}
	internal static unsafe uint GetCounterDValue(Core.StringPool* a) {
		return 0;
	}
	internal static unsafe uint GetCounterDStatus(Core.StringPool* a) {
		return 0;
	}
	/// <summary>
	/// Turns the address stored in the slot back into a GCHandle and casts its target to the
	/// provider interface. The slot must hold a handle from AllocTrustedCertificatesHandle; a
	/// zeroed slot makes the GCHandle conversion throw, a null target returns null, and a target of
	/// another type throws InvalidCastException.
	/// </summary>
	[SecuritySafeCritical] internal static unsafe Enterprise.Pelnelix.Interfaces.Licensing.ITrustedCertificatesProvider GetTrustedCertificatesProvider(msclr.TrustedCertificatesHandle* a) {
		IntPtr ptr = new IntPtr(*(long*) a);
		GCHandle handle = (GCHandle) ptr;
		return (Enterprise.Pelnelix.Interfaces.Licensing.ITrustedCertificatesProvider) handle.Target;
	}
	/// <summary>
	/// Replaces the target of the existing handle rather than allocating a new one, so the slot
	/// value stays the same and the previous provider becomes collectable if nothing else holds it.
	/// </summary>
	[DebuggerStepThrough, SecurityCritical] internal static unsafe msclr.TrustedCertificatesHandle* SetTrustedCertificatesProvider(msclr.TrustedCertificatesHandle* a, Enterprise.Pelnelix.Interfaces.Licensing.ITrustedCertificatesProvider t) {
		IntPtr ptr = new IntPtr(*(long*) a);
		GCHandle handle = (GCHandle) ptr;
		handle.Target = t;
		return a;
	}
	/// <summary>
	/// Frees the handle, then zeroes the slot so that later Get or Set calls see an empty slot;
	/// calling this twice makes the second call throw because the slot then holds zero.
	/// </summary>
	[DebuggerStepThrough, SecurityCritical] internal static unsafe void FreeTrustedCertificatesHandle(msclr.TrustedCertificatesHandle* a) {
		IntPtr ptr = new IntPtr(*(long*) a);
		GCHandle handle = (GCHandle) ptr;
		handle.Free();
		*(long*) a = 0;
	}
	/// <summary>
	/// Allocates a normal GCHandle with a null target and stores its address in the slot;
	/// SetTrustedCertificatesProvider must be called before Get returns anything but null.
	/// </summary>
	[SecuritySafeCritical, DebuggerStepThrough] internal static unsafe msclr.TrustedCertificatesHandle* AllocTrustedCertificatesHandle(msclr.TrustedCertificatesHandle* a) {
		IntPtr temp = (IntPtr) GCHandle.Alloc(null);
		*(long*) a = (long) temp.ToPointer();
		return a;
	}
	/// <summary>
	/// Same Alloc, Set, Get, Free cycle as the trusted certificates helpers, applied to the current
	/// time provider slot.
	/// </summary>
	[SecuritySafeCritical] internal static unsafe Enterprise.Pelnelix.Interfaces.Licensing.ILicensingCurrentTimeProvider GetCurrentTimeProvider(msclr.CurrentTimeHandle* a) {
		IntPtr ptr = new IntPtr(*(long*) a);
		GCHandle handle = (GCHandle) ptr;
		return (Enterprise.Pelnelix.Interfaces.Licensing.ILicensingCurrentTimeProvider) handle.Target;
	}
	[SecurityCritical, DebuggerStepThrough] internal static unsafe msclr.CurrentTimeHandle* SetCurrentTimeProvider(msclr.CurrentTimeHandle* a, Enterprise.Pelnelix.Interfaces.Licensing.ILicensingCurrentTimeProvider t) {
		IntPtr ptr = new IntPtr(*(long*) a);
		GCHandle handle = (GCHandle) ptr;
		handle.Target = t;
		return a;
	}
	[DebuggerStepThrough, SecurityCritical] internal static unsafe void FreeCurrentTimeHandle(msclr.CurrentTimeHandle* a) {
		IntPtr ptr = new IntPtr(*(long*) a);
		GCHandle handle = (GCHandle) ptr;
		handle.Free();
		*(long*) a = 0;
	}
	[DebuggerStepThrough, SecuritySafeCritical] internal static unsafe msclr.CurrentTimeHandle* AllocCurrentTimeHandle(msclr.CurrentTimeHandle* a) {
		IntPtr temp = (IntPtr) GCHandle.Alloc(null);
		*(long*) a = (long) temp.ToPointer();
		return a;
	}
	/// <summary>
	/// Same handle cycle again for the bases-info provider: AllocBasesInfoHandle first,
	/// FreeBasesInfoHandle last.
	/// </summary>
	[SecuritySafeCritical] internal static unsafe Enterprise.Pelnelix.Interfaces.Licensing.IBasesInfoForLicensingProvider GetBasesInfoForLicensingProvider(msclr.BasesInfoHandle* a) {
		IntPtr ptr = new IntPtr(*(long*) a);
		GCHandle handle = (GCHandle) ptr;
		return (Enterprise.Pelnelix.Interfaces.Licensing.IBasesInfoForLicensingProvider) handle.Target;
	}
	[DebuggerStepThrough, SecurityCritical] internal static unsafe msclr.BasesInfoHandle* SetBasesInfoForLicensingProvider(msclr.BasesInfoHandle* a, Enterprise.Pelnelix.Interfaces.Licensing.IBasesInfoForLicensingProvider t) {
		IntPtr ptr = new IntPtr(*(long*) a);
		GCHandle handle = (GCHandle) ptr;
		handle.Target = t;
		return a;
	}
	[DebuggerStepThrough, SecurityCritical] internal static unsafe void FreeBasesInfoHandle(msclr.BasesInfoHandle* a) {
		IntPtr ptr = new IntPtr(*(long*) a);
		GCHandle handle = (GCHandle) ptr;
		handle.Free();
		*(long*) a = 0;
	}
	[DebuggerStepThrough, SecuritySafeCritical] internal static unsafe msclr.BasesInfoHandle* AllocBasesInfoHandle(msclr.BasesInfoHandle* a) {
		IntPtr temp = (IntPtr) GCHandle.Alloc(null);
		*(long*) a = (long) temp.ToPointer();
		return a;
	}
	/// <summary>
	/// Writes the enum as a 32-bit integer into the slot's first 4 bytes; the remaining bytes are
	/// untouched.
	/// </summary>
	internal static unsafe Core.IntSlot* SetBasesStateValue(Core.IntSlot* a, licensing.facade.product.bases_state.Enum value) {
		*(int*) a = (int) value;
		return a;
	}
	/// <summary>
	/// Stores the element's address as the storage's first pointer, so AssignVectorRange later
	/// copies from this element.
	/// </summary>
	internal static unsafe Core.vector_detail.VectorBlock09* SetVectorStorageData(Core.vector_detail.VectorBlock09* storage, Core.types.NativeBlock52* element) {
		(*(long*) storage) = (long) element;
		return storage;
	}
	/// <summary>
	/// This and the next three view helpers have empty bodies and change nothing.
	/// </summary>
	internal static unsafe void NoOpViewA(Core.LogRecord* a) {
	}
	internal static unsafe void NoOpViewB(Core.BufferPool* a) {
	}
	internal static unsafe void NoOpViewC(Core.StreamReader* a) {
	}
	internal static unsafe void NoOpViewD(Core.ChannelOptions* a) {
	}
	/// <summary>
	/// Returns the count it was given; the object and context are not read, so these four release
	/// helpers free nothing.
	/// </summary>
	internal static unsafe uint ReleaseTrustedCAProviderRef(Enterprise.AI.Interop.Licensing.TrustedCAProvider* obj, uint refs, void* context) {
		return refs;
	}
	internal static unsafe uint ReleaseCurrentTimeProviderRef(Enterprise.AI.Interop.Licensing.LicensingCurrentTimeProvider* obj, uint refs, void* context) {
		return refs;
	}
	internal static unsafe uint ReleaseTrustedStateRef(Enterprise.AI.Interop.Licensing.LicensingTrustedState* obj, uint refs, void* context) {
		return refs;
	}
	internal static unsafe uint ReleaseBasesInfoProviderRef(Enterprise.AI.Interop.Licensing.BasesInfoProvider* obj, uint refs, void* context) {
		return refs;
	}
	/// <summary>
	/// Reinterprets the block as a ByteSequence at the same address; no data is copied.
	/// </summary>
	internal static unsafe Core.types.ByteSequence* ReturnByteSequence(Core.types.NativeBlock32* sequence) {
		return (Core.types.ByteSequence*) sequence;
	}
	/// <summary>
	/// Returns a fixed constant regardless of the sequence passed in.
	/// </summary>
	internal static unsafe ulong GetByteSequenceMaxSize(Core.types.NativeBlock32* a) {
		return 576460752303423487;
	}
	internal static unsafe Core.types.ByteSequence* CastByteSequenceSource(Core.types.NativeBlock32* sequence) {
		return (Core.types.ByteSequence*) sequence;
	}
	/// <summary>
	/// Only checks that n is nonzero, then copies once from the element that storage's first
	/// pointer refers to into ptr. Example: n = 3 gives a single assignment, n = 0 gives none.
	/// </summary>
	internal static unsafe void AssignVectorRange(Core.vector_detail.VectorBlock09* storage, Core.types.NativeBlock52* ptr, ulong n) {
		if (n != 0) {
			AssignSequenceBase((Core.types.SequenceBase*) ptr, (Core.types.SequenceBase*) *(long*) storage);
		}
	}
	/// <summary>
	/// Zeroes the slot's first 8 bytes; nothing it pointed to is released.
	/// </summary>
	internal static unsafe void ResetTempSlot(Core.ExecCell* slot) {
		(*(long*) slot) = 0;
	}
	[return: MarshalAs(UnmanagedType.U1)] internal static unsafe bool IsFlagHandleBSet(Core.AllocGrant* flagHandle) {
		return *(long*) flagHandle != 0;
	}
	/// <summary>
	/// Adds n bytes to the base pointer stored in the buffer's first 8 bytes. Example: a base of b
	/// and n = 16 gives b + 16; no bounds check is made.
	/// </summary>
	internal static unsafe byte* GetSequenceBufferOffset(Core.types.NativeBlock52* buffer, ulong n) {
		return (byte*) ((*(long*) buffer) + ((long) n));
	}
	/// <summary>
	/// On a false condition, builds the exception text from message, which must be a
	/// null-terminated byte string, and throws ArgumentException; a true condition returns without
	/// reading message.
	/// </summary>
	internal static unsafe void ThrowIfConditionFails([MarshalAs(UnmanagedType.U1)] bool condition, sbyte* message) {
		if (!condition) {
			throw new ArgumentException(new string(message));
		}
	}
	/// <summary>
	/// Same 64-bit exchange as SwapBytePointers, for sequence buffer pointers: the slots swap, the
	/// buffers themselves stay put.
	/// </summary>
	internal static unsafe void SwapSequenceBuffers(Core.types.NativeBlock52** _Left, Core.types.NativeBlock52** _Right) {
		Core.types.NativeBlock52* held = (Core.types.NativeBlock52*) *(long*) _Left;
		*(long*) _Left = *(long*) _Right;
		*(long*) _Right = (long) held;
	}
	/// <summary>
	/// Reports ulong.MaxValue whatever buffer is passed.
	/// </summary>
	internal static unsafe ulong GetSequenceBufferMaxSize(Core.types.NativeBlock52* a) {
		return ulong.MaxValue;
	}
	[return: MarshalAs(UnmanagedType.U1)] internal static unsafe bool IsFlagHandleCSet(Core.AllocBlock* flagHandle) {
		return *(long*) flagHandle != 0;
	}
	/// <summary>
	/// Always destroys the buffer's contents first; only when bit 0 of flags is set is the 32-byte
	/// block itself deleted. Example: flags 1 destroys and frees, flags 0 or 2 only destroys. The
	/// returned value is the address passed in.
	/// </summary>
	internal static unsafe void* ReleaseSequenceBuffer(Core.types.NativeBlock52* buffer, uint flags) {
		DestroySequenceBuffer(buffer);
		if ((flags & 1u) != 0u) {
			delete(buffer, 32);
		}
		return buffer;
	}
	/// <summary>
	/// Destroys the contents without freeing the block, the same as ReleaseSequenceBuffer with bit
	/// 0 of flags clear.
	/// </summary>
	internal static unsafe void ClearSequenceBuffer(Core.types.NativeBlock52* buffer) {
		DestroySequenceBuffer(buffer);
	}
	internal static unsafe Core.types.NativeBlock52** ReturnSequenceBufferRef(Core.types.NativeBlock52** _Arg) {
		return _Arg;
	}
	internal static unsafe Core.types.NativeBlock52* ReturnSequenceBufferPointer(Core.types.NativeBlock52* _Arg) {
		return _Arg;
	}
	internal static unsafe void CopySequenceBufferA(Core.types.NativeBlock52* @out, Core.types.NativeBlock52* @in) {
		AssignSequenceBase((Core.types.SequenceBase*) @out, (Core.types.SequenceBase*) @in);
	}
	internal static unsafe void CopySequenceBufferB(Core.types.NativeBlock52* @out, Core.types.NativeBlock52* @in) {
		AssignSequenceBase((Core.types.SequenceBase*) @out, (Core.types.SequenceBase*) @in);
	}
	internal static unsafe void CopySequenceBufferC(Core.types.NativeBlock52* @out, Core.types.NativeBlock52* @in) {
		AssignSequenceBase((Core.types.SequenceBase*) @out, (Core.types.SequenceBase*) @in);
	}
	/// <summary>
	/// The unchecked cast keeps the bit pattern, so a value above long.MaxValue is stored as a
	/// negative long and reads back as the same ulong.
	/// </summary>
	internal static unsafe datetime_t* SetDateTimeValue(datetime_t* a, ulong dt) {
		*(long*) a = unchecked((long) dt);
		return a;
	}
	/// <summary>
	/// Allocates unmanaged memory with StringToHGlobalAnsi; the caller owns it and must release it
	/// with Marshal.FreeHGlobal. A null string yields a null pointer.
	/// </summary>
	internal static unsafe sbyte* MarshalStringToAnsi(string @string) {
		return (sbyte*) ((void*) Marshal.StringToHGlobalAnsi(@string));
	}
	internal static unsafe licensing.facade.product.ISecureStorage* PassSecureStorage(licensing.facade.product.ISecureStorage* a) {
		return a;
	}
	/// <summary>
	/// Counts whole calendar days between the two UTC dates, never negative.
	/// </summary>
	internal static int GetDaysUntilExpiration(DateTime expirationDateUtc, DateTime currentDateTimeUtc) {
		TimeSpan timeSpan = default(TimeSpan);
		// The check compares full timestamps, but the difference below uses dates only. Example:
		// expiration on day 10 at 08:00 and current on day 9 at 23:00 gives 1; expiration later on
		// the same day gives 0.
		if (expirationDateUtc >= currentDateTimeUtc) {
			DateTime startingDate = currentDateTimeUtc.Date;
			timeSpan = expirationDateUtc.Date - startingDate;
		} else {
			// An expiration already passed yields zero rather than a negative count.
			timeSpan = TimeSpan.Zero;
		}
		TimeSpan temp = timeSpan;
		// Days drops any remainder, but since both sides are midnight values the span is a whole
		// number of days.
		return temp.Days;
	}
	/// <summary>
	/// Turns a native result code into a status and a status code; logger is read only on the
	/// default path and must be non-null there.
	/// </summary>
	internal static Enterprise.Pelnelix.Interfaces.Licensing.LicenseOperationResult MapResultCodeToOperationResult(int resultCode, Enterprise.Common.Interop.Interfaces.IInteropLogger logger) {
		// Any non-negative code counts as success, whatever its value.
		if (resultCode >= 0) {
			return new Enterprise.Pelnelix.Interfaces.Licensing.LicenseOperationResult(Enterprise.Pelnelix.Interfaces.Licensing.LicenseOperationStatus.Success, Enterprise.Pelnelix.Interfaces.Licensing.LicenseOperationStatusCode.Success);
		}
		// This one code is checked before the switch and is the only one reported with Failed
		// status.
		if (resultCode == -1606090737) {
			return new Enterprise.Pelnelix.Interfaces.Licensing.LicenseOperationResult(Enterprise.Pelnelix.Interfaces.Licensing.LicenseOperationStatus.Failed, Enterprise.Pelnelix.Interfaces.Licensing.LicenseOperationStatusCode.ExpiredTrialData);
		}
		Enterprise.Pelnelix.Interfaces.Licensing.LicenseOperationStatusCode code;
		// Every other negative code gets Normal status with a specific status code; some codes
		// share one status code.
		switch (resultCode) {
			case -1606221820: code = LicenseOperationStatusCode.RequiresInput; break;
			// Three distinct codes all map to CallbackRequested.
			case -1606221819: case -1606221818: case -1606221569: code = LicenseOperationStatusCode.CallbackRequested; break;
			case -1606221816: code = LicenseOperationStatusCode.NotInTrial; break;
			case -1606090749: code = LicenseOperationStatusCode.NotInitialized; break;
			case -1606090748: code = LicenseOperationStatusCode.StateRefreshRequired; break;
			case -1606090745: case -1606025213: code = LicenseOperationStatusCode.LicensingConfigCorrupted; break;
			case -1606090744: case -1605631998: code = LicenseOperationStatusCode.AccessDenied; break;
			case -1606090741: code = LicenseOperationStatusCode.SilentActivationRollbackFailed; break;
			case -1606090740: code = LicenseOperationStatusCode.SilentActivationFailed; break;
			case -1606090729: code = LicenseOperationStatusCode.LicenseAttributePresentationNotSet; break;
			case -1606090727: code = LicenseOperationStatusCode.SilentActivationDisabled; break;
			case -1606090725: code = LicenseOperationStatusCode.SilentActivationSchemeNotSupported; break;
			case -1606090724: code = LicenseOperationStatusCode.TrialNotActivated; break;
			case -1606090720: code = LicenseOperationStatusCode.LicenseActivationFileTooOld; break;
			case -1606090719: code = LicenseOperationStatusCode.NoActiveLicense; break;
			case -1606090717: code = LicenseOperationStatusCode.SilentActivationTimestampError; break;
			case -1605631999: case -1605631983: code = LicenseOperationStatusCode.NoTrialStore; break;
			case -1605631997: code = LicenseOperationStatusCode.TrialActivated; break;
			case -1605631996: case -1605631964: code = LicenseOperationStatusCode.TrialClockError; break;
			case -1605631995: code = LicenseOperationStatusCode.TrialExpired; break;
			case -1605631994: code = LicenseOperationStatusCode.TrialUpdated; break;
			case -1605631993: code = LicenseOperationStatusCode.TrialUpToDate; break;
			case -1605631992: case -1605631974: code = LicenseOperationStatusCode.TrialDaysLeft; break;
			case -1605631991: code = LicenseOperationStatusCode.TrialUseDenied; break;
			case -1605631990: code = LicenseOperationStatusCode.GenuineTrial; break;
			case -1605631989: code = LicenseOperationStatusCode.TrialCycleDuration; break;
			case -1605631988: code = LicenseOperationStatusCode.TrialCyclesMax; break;
			case -1605631987: code = LicenseOperationStatusCode.TrialCyclesMin; break;
			case -1605631986: code = LicenseOperationStatusCode.TrialGenuineEffectDenied; break;
			case -1605631985: code = LicenseOperationStatusCode.TrialDaysLimit; break;
			case -1605631984: code = LicenseOperationStatusCode.TrialIntervalMax; break;
			case -1605631982: code = LicenseOperationStatusCode.TrialError; break;
			case -1605631981: code = LicenseOperationStatusCode.TrialSignatureError; break;
			case -1605631980: code = LicenseOperationStatusCode.TrialVerificationFailed; break;
			case -1605631979: code = LicenseOperationStatusCode.TrialWorkspaceClockPassed; break;
			case -1605631978: code = LicenseOperationStatusCode.TrialDowngradingDenied; break;
			case -1605631977: code = LicenseOperationStatusCode.TrialUseLimitsExceeded; break;
			case -1605631976: code = LicenseOperationStatusCode.TrialVersionMismatch; break;
			case -1605631973: code = LicenseOperationStatusCode.TrialClockAdjusted; break;
			case -1605631972: code = LicenseOperationStatusCode.TrialIntervalMin; break;
			case -1605631971: code = LicenseOperationStatusCode.TrialUseCapsInvalid; break;
			case -1605631970: code = LicenseOperationStatusCode.TrialUseAddressInvalid; break;
			case -1605631969: code = LicenseOperationStatusCode.TrialUseReadFailed; break;
			case -1605631968: code = LicenseOperationStatusCode.TrialUseWriteFailed; break;
			case -1605631967: code = LicenseOperationStatusCode.TrialUseVerificationFailed; break;
			case -1605631963: code = LicenseOperationStatusCode.TrialUseThrottleInvalid; break;
			case -1605631962: code = LicenseOperationStatusCode.TrialUseCountInvalid; break;
			case -1605631961: code = LicenseOperationStatusCode.TrialStateNotSupported; break;
			case -1605631960: code = LicenseOperationStatusCode.TrialDecodingSchemeMismatch; break;
			case -1605631959: code = LicenseOperationStatusCode.TrialExtensionRequested; break;
			case -1605631958: code = LicenseOperationStatusCode.TrialStorageIncomplete; break;
			case -1605631957: code = LicenseOperationStatusCode.TrialExtended; break;
			case -1605631956: code = LicenseOperationStatusCode.TrialUseUpdateRequested; break;
			case -1605631955: code = LicenseOperationStatusCode.TrialUpdateFailed; break;
			// Codes not listed are logged with their numeric value and reported as Error, still
			// with Normal status.
			default:
				logger.Write(EventSeverity.Error, string.Format("Unexpected resultCode value: {0}", resultCode));
				code = LicenseOperationStatusCode.Error;
				break;
		}
		// Both the mapped and the default paths end here, so status stays Normal; only the two
		// earlier branches return Success or Failed.
		Enterprise.Pelnelix.Interfaces.Licensing.LicenseOperationResult result = new Enterprise.Pelnelix.Interfaces.Licensing.LicenseOperationResult(Enterprise.Pelnelix.Interfaces.Licensing.LicenseOperationStatus.Normal, code);
		return result;
	}
	/// <summary>
	/// Releases through the HelperBlock01 routine by casting the helper to that type.
	/// </summary>
	internal static unsafe void ReleaseComponentHandle(pelnelix_helpers.HelperBlock03* helper) {
		ReleaseHelperBlock01((pelnelix_helpers.HelperBlock01*) helper);
	}
	/// <summary>
	/// Destroys the settings by treating them as a Container and passing them to DestroyContainer.
	/// </summary>
	internal static unsafe void ResetLicenseInfoRequesterSettings(licensing.facade.product.LicenseInfoRequesterSettings* settings) {
		DestroyContainer((Core.types.Container*) settings);
	}
	/// <summary>
	/// Each of the seven activation callback helpers from here on returns 0 without reading its
	/// arguments or storing anything.
	/// </summary>
	internal static unsafe int GetCallbackStatusA(Enterprise.AI.Interop.Licensing.OnlineActivationCallback* a) {
		return 0;
	}
	internal static unsafe int ReportCallbackBytes(Enterprise.AI.Interop.Licensing.OnlineActivationCallback* a, uint bytes) {
		return 0;
	}
	internal static unsafe int GetCallbackStatusB(Enterprise.AI.Interop.Licensing.OnlineActivationCallback* a) {
		return 0;
	}
	internal static unsafe int ReportCallbackTimestamp(Enterprise.AI.Interop.Licensing.OnlineActivationCallback* a, datetime_t* timeStamp) {
		return 0;
	}
	internal static unsafe int ReportCallbackTicket(Enterprise.AI.Interop.Licensing.OnlineActivationCallback* a, Core.types.Ticket* ticket, Core.guid_t* outTicketSequenceId) {
		return 0;
	}
	internal static unsafe int GetCallbackStatusC(Enterprise.AI.Interop.Licensing.OnlineActivationCallback* a) {
		return 0;
	}
	internal static unsafe int ReportCallbackSucceeded(Enterprise.AI.Interop.Licensing.OnlineActivationCallback* a, [MarshalAs(UnmanagedType.U1)] bool succeeded) {
		return 0;
	}
	/// <summary>
	/// Releases through the HelperBlock02 routine by casting the helper to that type.
	/// </summary>
	internal static unsafe void ReleaseComponentSlot(pelnelix_helpers.HelperBlock04* helper) {
		ReleaseHelperBlock02((pelnelix_helpers.HelperBlock02*) helper);
	}
	/// <summary>
	/// Forwards to the four-argument overload with false as the last argument.
	/// </summary>
	internal static unsafe int RequestActivation(Enterprise.AI.Interop.Licensing.ActivationFacade* a, Core.types.Container* activationCode, Core.types.NativeBlock52* ticket) {
		return RequestActivation(a, activationCode, ticket, false);
	}
	/// <summary>
	/// Casts the helper to HelperBlock01 and forwards the query; the result and whatever is written
	/// to obj come from QueryInterfaceForEventSink.
	/// </summary>
	internal static unsafe int QueryComponentInterface(Core.SocketWrapper* helper, uint iid, void** obj) {
		return QueryInterfaceForEventSink((pelnelix_helpers.HelperBlock01*) helper, iid, obj);
	}
	/// <summary>
	/// This and the other object reference accessors return 0 without reading their argument.
	/// </summary>
	internal static unsafe uint GetObjectRefAValue(Core.SocketWrapper* a) {
		return 0;
	}
	internal static unsafe uint GetObjectRefAStatus(Core.SocketWrapper* a) {
		return 0;
	}
	/// <summary>
	/// Reads the slot's first 8 bytes as the factory interface pointer; a zeroed slot yields null
	/// and no reference is added.
	/// </summary>
	internal static unsafe licensing.facade.product.ILicensingFactoryWithStorage* GetLicensingFactoryHandle(Core.LicensingFactoryHandle* slot) {
		return (licensing.facade.product.ILicensingFactoryWithStorage*) *(long*) slot;
	}
	internal static unsafe uint GetObjectRefBValue(Core.HashCache* a) {
		return 0;
	}
	internal static unsafe uint GetObjectRefBStatus(Core.HashCache* a) {
		return 0;
	}
	internal static unsafe licensing.facade.product.activation.IOnlineActivationContent* GetOnlineActivationContent(Core.OnlineActivationContentHandle* slot) {
		return (licensing.facade.product.activation.IOnlineActivationContent*) *(long*) slot;
	}
	/// <summary>
	/// Returns the slot's own address as a double pointer, so a write through it stores an
	/// interface pointer directly into the slot.
	/// </summary>
	internal static unsafe licensing.facade.product.activation.IOnlineActivationContent** GetOnlineActivationContentRef(Core.OnlineActivationContentHandle* slot) {
		return (licensing.facade.product.activation.IOnlineActivationContent**) slot;
	}
	/// <summary>
	/// Zeroes the slot without releasing the interface it held; a caller that owns that reference
	/// must release it before calling this.
	/// </summary>
	internal static unsafe Core.OnlineActivationContentHandle* ResetOnlineActivationContent(Core.OnlineActivationContentHandle* slot) {
		*(long*) slot = 0;
		return slot;
	}
	/// <summary>
	/// Writes the content type as a 32-bit integer into the holder's first 4 bytes.
	/// </summary>
	internal static unsafe Core.ContentTypeHolder* SetContentTypeValue(Core.ContentTypeHolder* a, licensing.facade.product.activation.ContentType.Enum value) {
		*(int*) a = (int) value;
		return a;
	}
	internal static unsafe licensing.facade.product.activation.IOnlineActivationFactory* GetOnlineActivationFactory(Core.OnlineActivationFactoryHandle* slot) {
		return (licensing.facade.product.activation.IOnlineActivationFactory*) *(long*) slot;
	}
	internal static unsafe licensing.facade.product.activation.IOnlineActivation* GetOnlineActivation(Core.OnlineActivationHandle* slot) {
		return (licensing.facade.product.activation.IOnlineActivation*) *(long*) slot;
	}
	internal static unsafe licensing.facade.product.activation.IOnlineActivation** GetOnlineActivationRef(Core.OnlineActivationHandle* slot) {
		return (licensing.facade.product.activation.IOnlineActivation**) slot;
	}
	internal static unsafe Core.OnlineActivationHandle* ResetOnlineActivation(Core.OnlineActivationHandle* slot) {
		*(long*) slot = 0;
		return slot;
	}
	internal static unsafe licensing.facade.product.ITicketManager* GetTicketManager(Core.TicketManagerHandle* slot) {
		return (licensing.facade.product.ITicketManager*) *(long*) slot;
	}
	internal static unsafe Core.TicketManagerHandle* ResetTicketManager(Core.TicketManagerHandle* slot) {
		*(long*) slot = 0;
		return slot;
	}
	/// <summary>
	/// Reads the stored licensing interface pointer; the Ref variant below returns the slot address
	/// instead so a callee can fill it.
	/// </summary>
	internal static unsafe licensing.facade.product.ILicensing* GetLicensing(Core.NativeHandleValue* slot) {
		return (licensing.facade.product.ILicensing*) *(long*) slot;
	}
	internal static unsafe licensing.facade.product.ILicensing** GetLicensingRef(Core.NativeHandleValue* slot) {
		return (licensing.facade.product.ILicensing**) slot;
	}
	/// <summary>
	/// Reads the source pointer first and then hands it to ResetNativeHandle together with the
	/// releaser. Ownership and release of the old value in slot are handled there.
	/// </summary>
	internal static unsafe Core.NativeHandleValue* AssignLicensing(Core.NativeHandleValue* slot, Core.NativeHandleValue* source) {
		ResetNativeHandle(slot, NativeHandleReleaser, (licensing.facade.product.ILicensing*) *(long*) source);
		return slot;
	}
	/// <summary>
	/// Zeroes the slot without calling NativeHandleReleaser, unlike AssignLicensing.
	/// </summary>
	internal static unsafe Core.NativeHandleValue* ResetLicensing(Core.NativeHandleValue* slot) {
		*(long*) slot = 0;
		return slot;
	}
	/// <summary>
	/// Casts the helper to HelperBlock02 and forwards the query to QueryInterfaceAdapter.
	/// </summary>
	internal static unsafe int QueryHelperInterface(Core.GuidSource* helper, uint iid, void** obj) {
		return QueryInterfaceAdapter((pelnelix_helpers.HelperBlock02*) helper, iid, obj);
	}
	internal static unsafe uint GetObjectRefCValue(Core.GuidSource* a) {
		return 0;
	}
	internal static unsafe uint GetObjectRefCStatus(Core.GuidSource* a) {
		return 0;
	}
	internal static unsafe licensing.facade.product.ILicenseInfoRequesterConstruct* GetLicenseInfoRequesterConstruct(Core.LicenseInfoRequesterConstructHandle* slot) {
		return (licensing.facade.product.ILicenseInfoRequesterConstruct*) *(long*) slot;
	}
	internal static unsafe licensing.facade.product.ILicenseInfoRequester* GetLicenseInfoRequester(Core.LicenseInfoRequesterHandle* slot) {
		return (licensing.facade.product.ILicenseInfoRequester*) *(long*) slot;
	}
	/// <summary>
	/// Zeroes the slot's first 8 bytes; the requester it held is not released here.
	/// </summary>
	internal static unsafe Core.LicenseInfoRequesterSlot* ResetLicenseInfoRequesterSlot(Core.LicenseInfoRequesterSlot* slot) {
		*(long*) slot = 0;
		return slot;
	}
	/// <summary>
	/// Same GCHandle cycle for activation code info: Alloc first, Set before Get returns a value,
	/// Free last; a target of another type throws InvalidCastException.
	/// </summary>
	[SecuritySafeCritical] internal static unsafe Enterprise.Pelnelix.Interfaces.Licensing.ActivationCodeInfo GetActivationCodeInfo(msclr.ActivationCodeHandle* a) {
		IntPtr ptr = new IntPtr(*(long*) a);
		GCHandle handle = (GCHandle) ptr;
		return (Enterprise.Pelnelix.Interfaces.Licensing.ActivationCodeInfo) handle.Target;
	}
	[SecurityCritical, DebuggerStepThrough] internal static unsafe msclr.ActivationCodeHandle* SetActivationCodeInfo(msclr.ActivationCodeHandle* a, Enterprise.Pelnelix.Interfaces.Licensing.ActivationCodeInfo t) {
		IntPtr ptr = new IntPtr(*(long*) a);
		GCHandle handle = (GCHandle) ptr;
		handle.Target = t;
		return a;
	}
	[DebuggerStepThrough, SecurityCritical] internal static unsafe void FreeActivationCodeHandle(msclr.ActivationCodeHandle* a) {
		IntPtr ptr = new IntPtr(*(long*) a);
		GCHandle handle = (GCHandle) ptr;
		handle.Free();
		*(long*) a = 0;
	}
	[DebuggerStepThrough, SecuritySafeCritical] internal static unsafe msclr.ActivationCodeHandle* AllocActivationCodeHandle(msclr.ActivationCodeHandle* a) {
		IntPtr temp = (IntPtr) GCHandle.Alloc(null);
		*(long*) a = (long) temp.ToPointer();
		return a;
	}
	/// <summary>
	/// Forwards to the overload that takes the core event type, reached by casting the handle.
	/// </summary>
	internal static unsafe System.Threading.ManualResetEvent GetManualResetEvent(msclr.ManualResetEventHandle* eventHandle) {
		return GetManualResetEvent((msclr.ManualResetEventCore*) eventHandle);
	}
	/// <summary>
	/// Replaces the stored event through ReplaceManualResetEvent and returns the handle for
	/// chaining.
	/// </summary>
	internal static unsafe msclr.ManualResetEventHandle* AssignManualResetEvent(msclr.ManualResetEventHandle* eventHandle, System.Threading.ManualResetEvent _right) {
		ReplaceManualResetEvent(eventHandle, _right);
		return eventHandle;
	}
	/// <summary>
	/// Unlike the other Alloc helpers, the handle is created with the event as its target, so no
	/// separate Set call is needed.
	/// </summary>
	internal static unsafe msclr.ManualResetEventHandle* AllocManualResetEventHandle(msclr.ManualResetEventHandle* eventHandle, System.Threading.ManualResetEvent _ptr) {
		IntPtr handle = (IntPtr) GCHandle.Alloc(_ptr);
		*(long*) eventHandle = (long) handle.ToPointer();
		return eventHandle;
	}
	/// <summary>
	/// Reinterprets the handle as the app info struct at the same address; nothing is copied.
	/// </summary>
	internal static unsafe _app_info_t* CastAppInfo(std.AppInfoHandle* appInfo) {
		return (_app_info_t*) appInfo;
	}
}
