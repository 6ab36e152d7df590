/*
 * Provides small pointer-level helpers over native licensing data. Most are accessors that read
 * the first pointer-sized field of a string, iterator or view, setters that store an enum or
 * pointer into the first field of a value wrapper and return that wrapper for chaining, and checks
 * that a stored first field is non-zero. A few compute real results: hex-digit parsing, leap-year
 * and month-length arithmetic, and splitting and mapping HRESULT codes. Record lifetimes take two
 * steps: a destroy helper releases contents first, and the block is freed only when bit 0 of the
 * flags is set. Many range, pair and reset methods have empty bodies, so calling them changes no
 * memory.
 */
using System;
using System.Runtime.InteropServices;
using Core.types;
using Core.vector_detail;

internal partial class Module1
{
	/// <summary>
	/// Returns the argument unchanged, so the caller gets back the same provider pointer it passed
	/// in, including null.
	/// </summary>
	internal static unsafe licensing.functional_tests.ICurrentTimeProvider* ReturnTimeProvider(licensing.functional_tests.ICurrentTimeProvider* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// All the work is done by MoveAssignContainer, with the destination passed first; this wrapper
	/// adds no checks of its own.
	/// </summary>
	internal static unsafe void MoveString(Container* _Dest, Container* _Source)
	{
		MoveAssignContainer(_Dest, _Source);
	}

	/// <summary>
	/// The body is empty, so any pair of pointers is accepted, including null, equal or reversed
	/// ones, and no memory is read or written.
	/// </summary>
	internal static unsafe void ClearUintRange(uint* _First, uint* _Last)
	{
	}

	/// <summary>
	/// Subtracts the raw addresses stored in the first 8 bytes of each iterator. Because the
	/// elements are single bytes, the byte distance equals the character count: stored addresses
	/// 0x1010 and 0x1000 give 16. The result is negative when _Left is before _Right.
	/// </summary>
	internal static unsafe long IteratorDifference(std.StringIterator* _Left, std.StringIterator* _Right)
	{
		return *(long*)_Left - *(long*)_Right;
	}

	/// <summary>
	/// Reads the character pointer held in the first 8 bytes of the container; no length,
	/// terminator or null check is made on the result.
	/// </summary>
	internal static unsafe sbyte* StringData(Container* _Tmp)
	{
		return *(sbyte**)_Tmp;
	}

	/// <summary>
	/// Returns a fixed constant without reading the handle, so the result is the same for every
	/// handle, null included.
	/// </summary>
	internal static unsafe ulong MaxSizeHandle(NativeBlock33* handle)
	{
		return 4611686018427387903uL;
	}

	/// <summary>
	/// Both tag parameters are ignored; only _Ptr comes back, unchanged.
	/// </summary>
	internal static unsafe licensing.facade.product.ITicketManager* ReturnTicketManager(std.cn unused, licensing.facade.product.ITicketManager* _Ptr, Core.mpl_v2.agi unusedTag)
	{
		return _Ptr;
	}

	/// <summary>
	/// Returns true and writes the digit value to *data for 0-9, A-F or a-f; for any other
	/// character it returns false and leaves *data untouched. The bool is marshalled as one byte.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool TryParseHexDigit(sbyte ch, byte* data)
	{
		int num = ch;
		// Subtracting 'A' (65) and comparing as unsigned tests 65..70 in one step, because
		// characters below 'A' wrap to large unsigned values. 'C' (67) gives 67 - 55 = 12.
		if ((uint)(num - 65) <= 5u)
		{
			*data = (byte)(num - 55);
			return true;
		}
		// Same unsigned trick for 'a'..'f' (97..102); subtracting 87 maps 'c' (99) to 12, the same
		// value as upper case.
		if ((uint)(num - 97) <= 5u)
		{
			*data = (byte)(num - 87);
			return true;
		}
		// num is rebased on '0' here, so the unsigned test below accepts only 48..57. A negative
		// sbyte, such as a byte above 127, fails all three tests.
		num -= 48;
		if ((uint)num <= 9u)
		{
			*data = (byte)num;
			return true;
		}
		return false;
	}

	/// <summary>
	/// A zero count returns at once, so the stored start pointer is not read at all for an empty
	/// copy.
	/// </summary>
	internal static unsafe void CopyIntRange(VectorBlock06* _This, int* _Gendst, ulong _Count)
	{
		if (_Count != 0)
		{
			// Reads the start address held in the first 8 bytes of the vector block as a plain
			// integer.
			long num = *(long*)_This;
			// The end is the start plus _Count elements of 4 bytes each: with a start of 0x2000
			// and a count of 3 the end is 0x200C, and 12 bytes are handed to CopyUintRangeToInt.
			CopyUintRangeToInt(num, num + (long)(_Count * 4), _Gendst);
		}
	}

	/// <summary>
	/// Both tag parameters are ignored; _Ptr is returned unchanged.
	/// </summary>
	internal static unsafe licensing.functional_tests.ICurrentTimeProvider* ReturnTimeProviderAlt(std.cn unused, licensing.functional_tests.ICurrentTimeProvider* _Ptr, Core.mpl_v2.agj unusedTag)
	{
		return _Ptr;
	}

	internal static unsafe Container* ReturnStringArg(Container* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Empty body: no element in the range is read or written.
	/// </summary>
	internal static unsafe void ClearUintRangeAlt(uint* _Ptr1, uint* _Ptr2)
	{
	}

	/// <summary>
	/// Writes zero over the first 8 bytes of the index; NoOpReset below takes the same type but
	/// leaves it untouched.
	/// </summary>
	internal static unsafe void ResetToZero(JobIndex* _This)
	{
		*(long*)_This = 0L;
	}

	internal static unsafe void NoOpReset(JobIndex* _This)
	{
	}

	/// <summary>
	/// True when the first 8 bytes hold any non-zero value; the value is only compared, never
	/// dereferenced.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsNonZeroHandle(JobTicket* _Myfirstiter)
	{
		return *(long*)_Myfirstiter != 0L;
	}

	/// <summary>
	/// Moves the stored pointer by _Off uint elements, 4 bytes each: an offset of 2 adds 8 bytes
	/// and a negative offset moves backwards.
	/// </summary>
	internal static unsafe void AdvanceUintPointer(uint** _Where, long _Off)
	{
		*(long*)_Where = *(long*)_Where + _Off * 4L;
	}

	/// <summary>
	/// Forwards all three pointers to CopyUintRangeToInt and returns its result; CopyUintToIntAlt
	/// calls the same target.
	/// </summary>
	internal static unsafe int* CopyUintToInt(uint* first, uint* second, int* third)
	{
		return CopyUintRangeToInt(first, second, third);
	}

	/// <summary>
	/// Swaps through a temporary. If both arguments point to the same slot, the value ends up
	/// unchanged.
	/// </summary>
	internal static unsafe void SwapIntPointers(int** _Left, int** _Right)
	{
		int* num = *_Left;
		*_Left = *_Right;
		*_Right = num;
	}

	/// <summary>
	/// This and the next three methods have empty bodies; their arguments are accepted and ignored.
	/// </summary>
	internal static unsafe void NoOpIntRange(int* _First, int* _Last)
	{
	}

	internal static unsafe int* CopyUintToIntAlt(uint* first, uint* second, int* third)
	{
		return CopyUintRangeToInt(first, second, third);
	}

	internal static unsafe void NoOpIntRangeAlt(int* _First, int* _Last)
	{
	}

	internal static unsafe void NoOpIntPair(int* _Ptr1, int* _Ptr2)
	{
	}

	internal static unsafe void NoOpMemoryBlock(MemoryBlock24E* _This)
	{
	}

	/// <summary>
	/// Copies the 4 bytes bit for bit, with no range check, so a uint above int.MaxValue comes out
	/// negative: 4294967295 is stored as -1.
	/// </summary>
	internal static unsafe void StoreUintAsInt(int* _Ptr1, uint* _Ptr2)
	{
		*_Ptr1 = *(int*)_Ptr2;
	}

	internal static unsafe uint* ReturnUintArg(uint* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Reports 0 without touching destAddress or proxyList, so every proxy request gets the same
	/// answer with an unchanged list.
	/// </summary>
	internal static unsafe int OnProxyRequired(licensing.facade.product.activation.IOnlineActivationCallback* _This, Container* destAddress, NativeBlock50* proxyList)
	{
		return 0;
	}

	/// <summary>
	/// Returns 0 and leaves user and password as they were.
	/// </summary>
	internal static unsafe int OnCredentialsRequired(licensing.facade.product.activation.IOnlineActivationCallback* _This, Container* user, Container* password)
	{
		return 0;
	}

	internal static unsafe int** ReturnIntPointerPointer(int** _Val)
	{
		return _Val;
	}

	/// <summary>
	/// A reinterpreting cast: the same address comes back typed as Core.types.akh*, with no check
	/// and no conversion.
	/// </summary>
	internal static unsafe Core.types.akh* CastToHandle(NativeBlock33* handle)
	{
		return (Core.types.akh*)handle;
	}

	/// <summary>
	/// Reads the character pointer held in the iterator's first 8 bytes; ConstIteratorData below
	/// does the same for the const form.
	/// </summary>
	internal static unsafe sbyte* IteratorData(std.StringIterator* _This)
	{
		return *(sbyte**)_This;
	}

	internal static unsafe sbyte* ConstIteratorData(std.StringConstIterator* _This)
	{
		return *(sbyte**)_This;
	}

	internal static unsafe void NoOpIteratorPair(std.StringIterator* _This, std.StringIterator* _Right)
	{
	}

	/// <summary>
	/// Equality compares only the stored addresses, so two iterators over different strings are
	/// equal if they hold the same address.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorEquals(std.StringIterator* _This, std.StringIterator* _Right)
	{
		return *(long*)_This == *(long*)_Right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorNotEquals(std.StringIterator* _This, std.StringIterator* _Right)
	{
		return *(long*)_This != *(long*)_Right;
	}

	/// <summary>
	/// Adds one byte, i.e. one character, to the stored address and returns the same iterator so
	/// calls can be chained.
	/// </summary>
	internal static unsafe std.StringIterator* IncrementIterator(std.StringIterator* _This)
	{
		(*(long*)_This)++;
		return _This;
	}

	internal static unsafe std.StringConstIterator* IncrementConstIterator(std.StringConstIterator* _This)
	{
		(*(long*)_This)++;
		return _This;
	}

	/// <summary>
	/// Returns the guid's own storage viewed as bytes, so writing through the result changes the
	/// guid itself.
	/// </summary>
	internal static unsafe byte* GuidBytes(Core.guid_t* _This)
	{
		return (byte*)_This;
	}

	internal static unsafe byte* GuidBytesAlt(Core.guid_t* _This)
	{
		return (byte*)_This;
	}

	internal static unsafe Container** ReturnStringPointer(Container** _Val)
	{
		return _Val;
	}

	internal static unsafe uint** ReturnUintPointerPointer(uint** _Val)
	{
		return _Val;
	}

	internal static unsafe sbyte* StringCharData(Container* _This)
	{
		return *(sbyte**)_This;
	}

	/// <summary>
	/// Unlike GuidBytes, this reads the pointer stored inside the view rather than returning the
	/// view's own address.
	/// </summary>
	internal static unsafe byte* ByteData(Core.types.ByteDataView* _This)
	{
		return *(byte**)_This;
	}

	internal static unsafe std.CharAllocator* ReturnIteratorHandle(std.CharAllocator* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Always returns _Left; _Right is ignored.
	/// </summary>
	internal static unsafe std.CharAllocator* ReturnFirstHandle(std.CharAllocator* _Left, std.CharAllocator* _Right)
	{
		return _Left;
	}

	/// <summary>
	/// Sets *_Object to null before returning, so the caller never sees a leftover pointer. The iid
	/// is ignored and the fixed negative return is a failure under the HRESULT convention, so every
	/// query fails.
	/// </summary>
	internal static unsafe int QueryNullInterface(pelnelix_helpers.detail.NullItem* _This, uint iid, void** _Object)
	{
		*_Object = null;
		return -2147483647;
	}

	internal static unsafe std.CharAllocator* ReturnIteratorHandleAlt(std.CharAllocator* _Val)
	{
		return _Val;
	}

	internal static unsafe std.CharAllocator* ReturnIteratorHandleAlt2(std.CharAllocator* _Val)
	{
		return _Val;
	}

	internal static unsafe std.StringStorage* ReturnValueRef(std.StringStorage* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Returns a fixed constant; the handle is not read.
	/// </summary>
	internal static unsafe ulong MaxSizeHandleAlt(Core.types.Allocator4B* handle)
	{
		return 4611686018427387903uL;
	}

	internal static unsafe NativeBlock13* CastToSpanHandle(NativeBlock54* _This)
	{
		return (NativeBlock13*)_This;
	}

	/// <summary>
	/// Keeps only the low 8 bits of the int, read as signed: 200 becomes -56 and 300 becomes 44.
	/// </summary>
	internal static unsafe sbyte ReadSByteValue(int* _Meta)
	{
		return (sbyte)(*_Meta);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IntEquals(int* _Left, int* _Right)
	{
		return *_Left == *_Right;
	}

	/// <summary>
	/// Going through byte keeps the result in 0..255: a stored 0xFF gives 255, not -1.
	/// </summary>
	internal static unsafe int ReadCharCode(sbyte* _Ch)
	{
		return (byte)(*_Ch);
	}

	/// <summary>
	/// Always -1, with no input.
	/// </summary>
	internal static int GetNotFoundValue()
	{
		return -1;
	}

	/// <summary>
	/// WriteTraceInt does the writing; the stream is returned so that writes can be chained.
	/// </summary>
	internal static unsafe Core.detail.TraceStream2* WriteIndentedInt(Core.detail.TraceStream2* _Ostr, int _Val)
	{
		WriteTraceInt(_Ostr, _Val);
		return _Ostr;
	}

	/// <summary>
	/// Stores the enum's int value in the first 4 bytes and returns _This for chaining. No range
	/// check is made, so any int value is stored as given; the setters further down follow the same
	/// pattern.
	/// </summary>
	internal static unsafe Core.afw* SetInvalidReason(Core.afw* _This, licensing.facade.product.invalid_reason.Enum value)
	{
		*(int*)_This = (int)value;
		return _This;
	}

	internal static unsafe Core.ProtectionLevelValue* SetProtectionLevel(Core.ProtectionLevelValue* _This, licensing.facade.product.protection_level.Enum value)
	{
		*(int*)_This = (int)value;
		return _This;
	}

	internal static unsafe Core.UpdaterLevelValueB* SetUpdaterLevel(Core.UpdaterLevelValueB* _This, licensing.facade.product.updater_level.Enum value)
	{
		*(int*)_This = (int)value;
		return _This;
	}

	internal static unsafe void NoOpHandle(NativeBlock45* _This)
	{
	}

	internal static unsafe NativeBlock06* CastToAlbHandle(NativeBlock45* _This)
	{
		return (NativeBlock06*)_This;
	}

	internal static unsafe void NoOpExpirationPair(licensing.facade.product.DaysTillSpecialModeExpiration* _Ptr1, licensing.facade.product.DaysTillSpecialModeExpiration* _Ptr2)
	{
	}

	/// <summary>
	/// Empty body, like DestroyExpirationRangeAlt below: the elements in the range are not touched.
	/// </summary>
	internal static unsafe void DestroyExpirationRange(licensing.facade.product.DaysTillSpecialModeExpiration* _First, licensing.facade.product.DaysTillSpecialModeExpiration* _Last)
	{
	}

	internal static unsafe void DestroyExpirationRangeAlt(licensing.facade.product.DaysTillSpecialModeExpiration* _First, licensing.facade.product.DaysTillSpecialModeExpiration* _Last)
	{
	}

	/// <summary>
	/// True for any non-zero first 8 bytes; HasValueAlt through HasValueJ below test their own
	/// types the same way.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasValue(Core.types.alc* _Myfirstiter)
	{
		return *(long*)_Myfirstiter != 0L;
	}

	internal static unsafe Core.ale* SetSpecialMode(Core.ale* _This, licensing.facade.product.license_special_mode.Enum value)
	{
		*(int*)_This = (int)value;
		return _This;
	}

	/// <summary>
	/// _This is not read; the 8-byte result is set to zero and the same result pointer is returned.
	/// </summary>
	internal static unsafe datetime_t* SetInvalidDateTime(Core.detail.InvalidDateTimeValue* _This, datetime_t* _Result)
	{
		*(long*)_Result = 0L;
		return _Result;
	}

	internal static unsafe void NoOpHandleAlt(NativeBlock33* _This)
	{
	}

	internal static unsafe Core.types.akh* CastToHandleAlt(NativeBlock33* _This)
	{
		return (Core.types.akh*)_This;
	}

	internal static unsafe void NoOpIntPairAlt(int* _Ptr1, int* _Ptr2)
	{
	}

	internal static unsafe void DestroyIntRange(int* _First, int* _Last)
	{
	}

	internal static unsafe void DestroyIntRangeAlt(int* _First, int* _Last)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasValueAlt(Core.types.aic* _Myfirstiter)
	{
		return *(long*)_Myfirstiter != 0L;
	}

	internal static unsafe Core.DevicePlatformValue* SetDevicePlatform(Core.DevicePlatformValue* _This, licensing.facade.product.device_platform.Enum value)
	{
		*(int*)_This = (int)value;
		return _This;
	}

	/// <summary>
	/// Unlike SetDevicePlatform, this always writes 0, whatever value was stored before.
	/// </summary>
	internal static unsafe Core.DevicePlatformValue* ResetDevicePlatform(Core.DevicePlatformValue* _This)
	{
		*(int*)_This = 0;
		return _This;
	}

	internal static unsafe Core.LicenseFormatValueB* SetLicenseFormat(Core.LicenseFormatValueB* _This, licensing.facade.product.license_format.Enum value)
	{
		*(int*)_This = (int)value;
		return _This;
	}

	/// <summary>
	/// Zeroes only the first 4 bytes and returns _This.
	/// </summary>
	internal static unsafe Core.afv* ResetToZeroInt(Core.afv* _This)
	{
		*(int*)_This = 0;
		return _This;
	}

	internal static unsafe void NoOpHandleB(NativeBlock47* _This)
	{
	}

	/// <summary>
	/// A reinterpreting cast to NativeBlock08*; the address is unchanged.
	/// </summary>
	internal static unsafe NativeBlock08* CastLicensedObjectVectorToHandle(NativeBlock47* _This)
	{
		return (NativeBlock08*)_This;
	}

	internal static unsafe void NoOpLicensedObjectPair(licensing.facade.product.LicensedObject* _Ptr1, licensing.facade.product.LicensedObject* _Ptr2)
	{
	}

	internal static unsafe void DestroyLicensedObjectRange(licensing.facade.product.LicensedObject* _First, licensing.facade.product.LicensedObject* _Last)
	{
	}

	internal static unsafe void DestroyLicensedObjectRangeAlt(licensing.facade.product.LicensedObject* _First, licensing.facade.product.LicensedObject* _Last)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasValueB(Core.types.aij* _Myfirstiter)
	{
		return *(long*)_Myfirstiter != 0L;
	}

	internal static unsafe void NoOpHandleC(NativeBlock43* _This)
	{
	}

	/// <summary>
	/// A reinterpreting cast; no check on the address.
	/// </summary>
	internal static unsafe NativeBlock04* CastComponentFunctionalityVectorToHandle(NativeBlock43* _This)
	{
		return (NativeBlock04*)_This;
	}

	internal static unsafe void NoOpComponentPair(licensing.facade.product.ComponentFunctionality* _Ptr1, licensing.facade.product.ComponentFunctionality* _Ptr2)
	{
	}

	internal static unsafe void DestroyComponentRange(licensing.facade.product.ComponentFunctionality* _First, licensing.facade.product.ComponentFunctionality* _Last)
	{
	}

	internal static unsafe void DestroyComponentRangeAlt(licensing.facade.product.ComponentFunctionality* _First, licensing.facade.product.ComponentFunctionality* _Last)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasValueC(Core.types.aih* _Myfirstiter)
	{
		return *(long*)_Myfirstiter != 0L;
	}

	/// <summary>
	/// Same store-and-return pattern as the other enum setters: 4 bytes written, no validation.
	/// </summary>
	internal static unsafe Core.afu* SetExpirationDateType(Core.afu* _This, licensing.facade.product.subscription_expiration_date_type.Enum value)
	{
		*(int*)_This = (int)value;
		return _This;
	}

	internal static unsafe Core.aft* SetSubscriptionState(Core.aft* _This, licensing.facade.product.subscription_state.Enum value)
	{
		*(int*)_This = (int)value;
		return _This;
	}

	internal static unsafe Core.afs* SetSubscriptionStateReason(Core.afs* _This, licensing.facade.product.subscription_state_reason.Enum value)
	{
		*(int*)_This = (int)value;
		return _This;
	}

	internal static unsafe Core.KeyAdditionalInfoSchemeValue* SetKeyAdditionalInfoScheme(Core.KeyAdditionalInfoSchemeValue* _This, licensing.facade.product.key_additional_info_scheme.Enum value)
	{
		*(int*)_This = (int)value;
		return _This;
	}

	internal static unsafe void NoOpHandleD(NativeBlock15* _This)
	{
	}

	internal static unsafe void NoOpHandleE(NativeBlock24* _This)
	{
	}

	/// <summary>
	/// Same address, only the static type changes.
	/// </summary>
	internal static unsafe Core.types.aio* CastToAioHandle(NativeBlock15* _This)
	{
		return (Core.types.aio*)_This;
	}

	internal static unsafe void NoOpLongPair(long* _Ptr1, long* _Ptr2)
	{
	}

	/// <summary>
	/// Empty body, like DestroyLongRangeAlt: no element of the range is touched.
	/// </summary>
	internal static unsafe void DestroyLongRange(long* _First, long* _Last)
	{
	}

	internal static unsafe void DestroyLongRangeAlt(long* _First, long* _Last)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasValueD(Core.types.ain* _Myfirstiter)
	{
		return *(long*)_Myfirstiter != 0L;
	}

	internal static unsafe Core.types.aim* CastToAimHandle(NativeBlock24* _This)
	{
		return (Core.types.aim*)_This;
	}

	internal static unsafe void NoOpDateTimePair(datetime_t* _Ptr1, datetime_t* _Ptr2)
	{
	}

	/// <summary>
	/// No datetime in the range is read or written.
	/// </summary>
	internal static unsafe void DestroyDateTimeRange(datetime_t* _First, datetime_t* _Last)
	{
	}

	internal static unsafe void DestroyDateTimeRangeAlt(datetime_t* _First, datetime_t* _Last)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasValueE(Core.types.ail* _Myfirstiter)
	{
		return *(long*)_Myfirstiter != 0L;
	}

	/// <summary>
	/// Zeroes the first 4 bytes and returns _This.
	/// </summary>
	internal static unsafe Core.alr* ResetToZeroIntAlt(Core.alr* _This)
	{
		*(int*)_This = 0;
		return _This;
	}

	internal static unsafe void NoOpHandleF(NativeBlock28* _This)
	{
	}

	internal static unsafe Core.types.aig* CastToAigHandle(NativeBlock28* _This)
	{
		return (Core.types.aig*)_This;
	}

	internal static unsafe void NoOpAjaPair(Core.aja* _Ptr1, Core.aja* _Ptr2)
	{
	}

	internal static unsafe void DestroyAjaRange(Core.aja* _First, Core.aja* _Last)
	{
	}

	internal static unsafe void DestroyAjaRangeAlt(Core.aja* _First, Core.aja* _Last)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasValueF(Core.types.aif* _Myfirstiter)
	{
		return *(long*)_Myfirstiter != 0L;
	}

	internal static unsafe void NoOpHandleG(NativeBlock46* _This)
	{
	}

	/// <summary>
	/// A reinterpreting cast to NativeBlock07*; the address is unchanged.
	/// </summary>
	internal static unsafe NativeBlock07* CastToAieHandle(NativeBlock46* _This)
	{
		return (NativeBlock07*)_This;
	}

	internal static unsafe void NoOpSpecialModePair(licensing.facade.product.LicenseSpecialModePeriod* _Ptr1, licensing.facade.product.LicenseSpecialModePeriod* _Ptr2)
	{
	}

	/// <summary>
	/// No period in the range is touched.
	/// </summary>
	internal static unsafe void DestroySpecialModeRange(licensing.facade.product.LicenseSpecialModePeriod* _First, licensing.facade.product.LicenseSpecialModePeriod* _Last)
	{
	}

	internal static unsafe void DestroySpecialModeRangeAlt(licensing.facade.product.LicenseSpecialModePeriod* _First, licensing.facade.product.LicenseSpecialModePeriod* _Last)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasValueG(Core.types.aid* _Myfirstiter)
	{
		return *(long*)_Myfirstiter != 0L;
	}

	internal static unsafe Core.SaasTierValue* SetSaasTier(Core.SaasTierValue* _This, licensing.facade.product.saas_tier.Enum value)
	{
		*(int*)_This = (int)value;
		return _This;
	}

	/// <summary>
	/// Only the first 4 bytes are zeroed; any later fields of the SaasInfo keep their values.
	/// </summary>
	internal static unsafe licensing.facade.product.SaasInfo* ResetSaasInfo(licensing.facade.product.SaasInfo* _This)
	{
		*(int*)_This = 0;
		return _This;
	}

	internal static unsafe Core.alv* SetKpcBindingState(Core.alv* _This, licensing.facade.product.kpc_binding_state.Enum value)
	{
		*(int*)_This = (int)value;
		return _This;
	}

	internal static unsafe Core.alw* SetKpcUnboundReason(Core.alw* _This, licensing.facade.product.kpc_unbound_reason.Enum value)
	{
		*(int*)_This = (int)value;
		return _This;
	}

	internal static unsafe Core.ProtocolVersionValueB* SetProtocolVersion2(Core.ProtocolVersionValueB* _This, licensing.facade.product.activation.ProtocolVersion.Enum value)
	{
		*(int*)_This = (int)value;
		return _This;
	}

	/// <summary>
	/// Reads the service locator pointer held first in the provider; null comes back as null.
	/// </summary>
	internal static unsafe Core.IServiceLocator* GetServiceLocator(Core.ServiceLocatorProvider* _This)
	{
		return *(Core.IServiceLocator**)_This;
	}

	/// <summary>
	/// Only _Parg is stored; the container pointer is ignored, so the iterator carries no link to
	/// its string.
	/// </summary>
	internal static unsafe std.StringIterator* InitIteratorFromString(std.StringIterator* _This, sbyte* _Parg, std._Container_base0* _Pstring)
	{
		*(sbyte**)_This = _Parg;
		return _This;
	}

	/// <summary>
	/// Stores _Message in the first 8 bytes and ignores _Zu.
	/// </summary>
	internal static unsafe std.StringConstIterator* InitConstIteratorFromString(std.StringConstIterator* _This, sbyte* _Message, std._Container_base0* _Zu)
	{
		*(sbyte**)_This = _Message;
		return _This;
	}

	internal static unsafe std.StringStorage* ReturnValueRefAlt(std.StringStorage* _Val)
	{
		return _Val;
	}

	internal static unsafe sbyte* ReturnCharPointer(sbyte* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// nxp does the conversion, with _This passed as a WindowsCell02* at the same address.
	/// </summary>
	internal static unsafe void SetDateTimeFromStruct(Core.DateTime* _This, Core.TimeStruct* time)
	{
		nxp((WindowsCell02*)_This, time);
	}

	/// <summary>
	/// Returns whatever AppendNarrowString returns for the two containers.
	/// </summary>
	internal static unsafe Container* ConcatStrings(Container* result, Container* other)
	{
		return AppendNarrowString(result, other);
	}

	internal static unsafe Core.afy* SetCheckingMode(Core.afy* _This, licensing.facade.product.checking_mode.Enum value)
	{
		*(int*)_This = (int)value;
		return _This;
	}

	internal static unsafe void NoOpHandleH(NativeBlock41* _This)
	{
	}

	internal static unsafe void NoOpHandleI(NativeBlock30* _This)
	{
	}

	internal static unsafe void NoOpHandleJ(NativeBlock54* _This)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasValueH(Core.types.air* _Myfirstiter)
	{
		return *(long*)_Myfirstiter != 0L;
	}

	internal static unsafe Core.types.aiq* CastToAiqHandle(NativeBlock30* _This)
	{
		return (Core.types.aiq*)_This;
	}

	/// <summary>
	/// Contents are released through DestroyNarrowString before the block is freed, so no owned
	/// memory is left behind when the block goes.
	/// </summary>
	internal static unsafe void* DestroyStringWithFlags(Container* str, uint flags)
	{
		DestroyNarrowString(str);
		// Only bit 0 is tested; with it clear the container's memory stays with the caller, and
		// other bits have no effect.
		if ((flags & 1) != 0)
		{
			// 48 is the block size passed to delete together with the pointer.
			delete(str, 48uL);
		}
		// The same address is returned even when it has just been freed, so callers that set bit 0
		// must not dereference the result.
		return str;
	}

	/// <summary>
	/// Destroys the contents but never frees the block, unlike DestroyStringWithFlags with bit 0
	/// set.
	/// </summary>
	internal static unsafe void ResetString(Container* p)
	{
		DestroyNarrowString(p);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasValueI(Core.types.aip* _Myfirstiter)
	{
		return *(long*)_Myfirstiter != 0L;
	}

	/// <summary>
	/// Stores _Right as the first field of the block and returns the block; nothing is copied from
	/// the ApplicationInfo.
	/// </summary>
	internal static unsafe VectorBlock10* SetApplicationInfoElement(VectorBlock10* _This, licensing.facade.product.ApplicationInfo* _Right)
	{
		*(licensing.facade.product.ApplicationInfo**)_This = _Right;
		return _This;
	}

	internal static unsafe NativeBlock02* CastApplicationInfoVectorToHandle(NativeBlock41* _This)
	{
		return (NativeBlock02*)_This;
	}

	internal static unsafe NativeBlock02* CastApplicationInfoVectorToHandleAlt(NativeBlock41* _This)
	{
		return (NativeBlock02*)_This;
	}

	/// <summary>
	/// Returns a fixed constant without reading _This.
	/// </summary>
	internal static unsafe ulong MaxSizeApplicationHandle(NativeBlock41* _This)
	{
		return 37191016277640225uL;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasValueJ(MappingCell* _Myfirstiter)
	{
		return *(long*)_Myfirstiter != 0L;
	}

	internal static unsafe licensing.facade.product.ApplicationInfo* ReturnApplicationInfo(licensing.facade.product.ApplicationInfo* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Both pointers go to DestroyApplicationInfoRange unchanged; the Alt and Alt2 forms below do
	/// the same.
	/// </summary>
	internal static unsafe void MoveApplicationInfo(licensing.facade.product.ApplicationInfo* _Ptr1, licensing.facade.product.ApplicationInfo* _Ptr2)
	{
		DestroyApplicationInfoRange(_Ptr1, _Ptr2);
	}

	internal static unsafe void MoveApplicationInfoAlt(licensing.facade.product.ApplicationInfo* _First, licensing.facade.product.ApplicationInfo* _Last)
	{
		DestroyApplicationInfoRange(_First, _Last);
	}

	internal static unsafe void MoveApplicationInfoAlt2(licensing.facade.product.ApplicationInfo* _First, licensing.facade.product.ApplicationInfo* _Last)
	{
		DestroyApplicationInfoRange(_First, _Last);
	}

	/// <summary>
	/// Nothing is moved for a zero count. For a non-zero count only the _First element is passed to
	/// DestroyApplicationInfoRange, together with the pointer stored at the start of _Where.
	/// </summary>
	internal static unsafe void CopyApplicationInfoRange(VectorBlock10* _Where, licensing.facade.product.ApplicationInfo* _First, ulong _Count)
	{
		if (_Count != 0)
		{
			DestroyApplicationInfoRange(_First, *(licensing.facade.product.ApplicationInfo**)_Where);
		}
	}

	/// <summary>
	/// Returns a fixed constant, as does MaxSizeHandleC; the handle is unused.
	/// </summary>
	internal static unsafe ulong MaxSizeHandleB(Core.types.Allocator8E* handle)
	{
		return 2305843009213693951uL;
	}

	internal static unsafe ulong MaxSizeHandleC(Core.types.Allocator8F* handle)
	{
		return 2305843009213693951uL;
	}

	internal static unsafe ulong MaxSizeHandleD(Core.types.Allocator112* handle)
	{
		return 164703072086692425uL;
	}

	internal static unsafe licensing.facade.product.ProductInfo* ReturnProductInfo(licensing.facade.product.ProductInfo* _Val)
	{
		return _Val;
	}

	internal static unsafe void MoveProductInfo(licensing.facade.product.ProductInfo* _Ptr1, licensing.facade.product.ProductInfo* _Ptr2)
	{
		DestroyProductInfoRange(_Ptr1, _Ptr2);
	}

	/// <summary>
	/// All the work is done by CopyProductInfoRecords, and its result is returned; the Alt form is
	/// identical.
	/// </summary>
	internal static unsafe licensing.facade.product.ProductInfo* CopyProductInfoRange(licensing.facade.product.ProductInfo* _First, licensing.facade.product.ProductInfo* _Last, licensing.facade.product.ProductInfo* _Dest)
	{
		return CopyProductInfoRecords(_First, _Last, _Dest);
	}

	internal static unsafe licensing.facade.product.ProductInfo* CopyProductInfoRangeAlt(licensing.facade.product.ProductInfo* _First, licensing.facade.product.ProductInfo* _Last, licensing.facade.product.ProductInfo* _Dest)
	{
		return CopyProductInfoRecords(_First, _Last, _Dest);
	}

	internal static unsafe ulong MaxSizeHandleE(Core.types.Allocator296* handle)
	{
		return 62320081330099836uL;
	}

	internal static unsafe licensing.facade.product.PublicKeyInfo* ReturnPublicKeyInfo(licensing.facade.product.PublicKeyInfo* _Val)
	{
		return _Val;
	}

	internal static unsafe void MovePublicKeyInfo(licensing.facade.product.PublicKeyInfo* _Ptr1, licensing.facade.product.PublicKeyInfo* _Ptr2)
	{
		// Forwards the pair to DestroyPublicKeyInfoRange unchanged.
		DestroyPublicKeyInfoRange(_Ptr1, _Ptr2);
	}

	internal static unsafe licensing.facade.product.PublicKeyInfo* CopyPublicKeyRange(licensing.facade.product.PublicKeyInfo* _First, licensing.facade.product.PublicKeyInfo* _Last, licensing.facade.product.PublicKeyInfo* _Dest)
	{
		return CopyPublicKeyInfoRecords(_First, _Last, _Dest);
	}

	internal static unsafe licensing.facade.product.PublicKeyInfo* CopyPublicKeyRangeAlt(licensing.facade.product.PublicKeyInfo* _First, licensing.facade.product.PublicKeyInfo* _Last, licensing.facade.product.PublicKeyInfo* _Dest)
	{
		return CopyPublicKeyInfoRecords(_First, _Last, _Dest);
	}

	internal static unsafe ulong MaxSizeHandleF(Core.types.Allocator56* handle)
	{
		return 329406144173384850uL;
	}

	internal static unsafe licensing.facade.product.CompatibleApplication* ReturnCompatibleApplication(licensing.facade.product.CompatibleApplication* _Val)
	{
		return _Val;
	}

	internal static unsafe licensing.facade.product.CompatibleApplication* CopyCompatibleApplicationRange(licensing.facade.product.CompatibleApplication* _First, licensing.facade.product.CompatibleApplication* _Last, licensing.facade.product.CompatibleApplication* _Dest)
	{
		// Returns the result of CopyCompatibleApplicationRecords for the same range and
		// destination.
		return CopyCompatibleApplicationRecords(_First, _Last, _Dest);
	}

	internal static unsafe licensing.facade.product.CompatibleApplication* CopyCompatibleApplicationRangeAlt(licensing.facade.product.CompatibleApplication* _First, licensing.facade.product.CompatibleApplication* _Last, licensing.facade.product.CompatibleApplication* _Dest)
	{
		return CopyCompatibleApplicationRecords(_First, _Last, _Dest);
	}

	internal static unsafe licensing.facade.product.ApplicationInfo* ReturnApplicationInfoAlt(licensing.facade.product.ApplicationInfo* _Val)
	{
		return _Val;
	}

	internal static unsafe void MoveApplicationInfoB(licensing.facade.product.ApplicationInfo* _Ptr1, licensing.facade.product.ApplicationInfo* _Ptr2)
	{
		// Uses DestroyApplicationInfoRangeAlt, not the helper used by MoveApplicationInfo.
		DestroyApplicationInfoRangeAlt(_Ptr1, _Ptr2);
	}

	internal static unsafe licensing.facade.product.ApplicationInfo* CopyApplicationInfoRangeB(licensing.facade.product.ApplicationInfo* _First, licensing.facade.product.ApplicationInfo* _Last, licensing.facade.product.ApplicationInfo* _Dest)
	{
		return CopyApplicationInfoRecords(_First, _Last, _Dest);
	}

	internal static unsafe void* DestroyApplicationInfoWithFlags(licensing.facade.product.ApplicationInfo* _This, uint flags)
	{
		// Destroy before free: the record's owned members are released through DestroyApplicationInfo before its
		// 496-byte block goes.
		DestroyApplicationInfo(_This);
		// Only bit 0 decides whether the block is freed; with it clear, the caller still owns the
		// memory.
		if ((flags & 1) != 0)
		{
			delete(_This, 496uL);
		}
		// Returns _This whether or not the block was freed.
		return _This;
	}

	/// <summary>
	/// Releases the record's contents but leaves its memory allocated.
	/// </summary>
	internal static unsafe void ResetApplicationInfo(licensing.facade.product.ApplicationInfo* _Ptr)
	{
		DestroyApplicationInfo(_Ptr);
	}

	internal static unsafe licensing.facade.product.ApplicationInfo* CopyApplicationInfoRangeC(licensing.facade.product.ApplicationInfo* _First, licensing.facade.product.ApplicationInfo* _Last, licensing.facade.product.ApplicationInfo* _Dest)
	{
		// CopyApplicationInfoRangeC and D both forward to CopyApplicationInfoRecordsAlt.
		return CopyApplicationInfoRecordsAlt(_First, _Last, _Dest);
	}

	internal static unsafe licensing.facade.product.ApplicationInfo* CopyApplicationInfoRangeD(licensing.facade.product.ApplicationInfo* _First, licensing.facade.product.ApplicationInfo* _Last, licensing.facade.product.ApplicationInfo* _Dest)
	{
		return CopyApplicationInfoRecordsAlt(_First, _Last, _Dest);
	}

	internal static unsafe licensing.facade.product.ApplicationInfo** ReturnApplicationInfoPointer(licensing.facade.product.ApplicationInfo** _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Swaps the two pointers through a temporary; the records themselves are not moved.
	/// </summary>
	internal static unsafe void SwapApplicationInfoPointers(licensing.facade.product.ApplicationInfo** _Left, licensing.facade.product.ApplicationInfo** _Right)
	{
		licensing.facade.product.ApplicationInfo* num = *_Left;
		*_Left = *_Right;
		*_Right = num;
	}

	/// <summary>
	/// Zeroes the slot's first 8 bytes.
	/// </summary>
	internal static unsafe void ResetMappingSlot(MappingSlot* _This)
	{
		*(long*)_This = 0L;
	}

	/// <summary>
	/// Gregorian rule: divisible by 4 and not by 100, or divisible by 400. 2024 and 2000 are leap
	/// years; 1900 and 2023 are not.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsLeapYear(int year)
	{
		if (year % 4 == 0)
		{
			// num becomes year % 100, worked out as year minus its hundreds part: for 1900 it is
			// 1900 - 1900 = 0.
			int num = year / 100 * 100;
			num = year - num;
			// A non-zero remainder means a leap year. Otherwise the year must also divide by 400:
			// 2000 - 2000 = 0 is leap, while 1600 - 1900 is not zero, so 1900 is not.
			if (num != 0 || (year / 400 * 400 - year == 0 && num == 0))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// month is zero-based, 0 for January up to 11 for December; any other value falls through the
	/// switch and returns 0.
	/// </summary>
	internal unsafe static int GetDaysInMonth(int month, int year)
	{
		int result = 0;
		switch (month)
		{
		case 0:
			result = 31;
			break;
		// February repeats the IsLeapYear test inline: 2024 gives 29, while 1900 and 2023 give 28.
		case 1:
			if (year % 4 == 0)
			{
				int num = year / 100 * 100;
				num = year - num;
				if (num != 0 || (year / 400 * 400 - year == 0 && num == 0))
				{
					result = 29;
					break;
				}
			}
			result = 28;
			break;
		case 2:
			result = 31;
			break;
		case 3:
			result = 30;
			break;
		case 4:
			result = 31;
			break;
		case 5:
			result = 30;
			break;
		case 6:
			result = 31;
			break;
		case 7:
			result = 31;
			break;
		case 8:
			result = 30;
			break;
		case 9:
			result = 31;
			break;
		case 10:
			result = 30;
			break;
		case 11:
			result = 31;
			break;
		}
		return result;
	}

	/// <summary>
	/// Stores the pointer as the wrapper's first field and returns the wrapper; the setters down to
	/// SetCharBufferDataAlt follow the same pattern.
	/// </summary>
	internal static unsafe Core.amx* SetIntData(Core.amx* _This, int* data)
	{
		*(int**)_This = data;
		return _This;
	}

	internal static unsafe Core.amy* SetIntDataAlt(Core.amy* _This, int* _Ptr_container)
	{
		*(int**)_This = _Ptr_container;
		return _This;
	}

	internal static unsafe Core.ana* SetCharPointerData(Core.ana* _This, sbyte** data)
	{
		*(sbyte***)_This = data;
		return _This;
	}

	internal static unsafe Core.anb* SetCharPointerDataAlt(Core.anb* _This, sbyte** _Ptr_container)
	{
		*(sbyte***)_This = _Ptr_container;
		return _This;
	}

	internal static unsafe Core.ane* SetIntDataB(Core.ane* _This, int* data)
	{
		*(int**)_This = data;
		return _This;
	}

	internal static unsafe Core.anf* SetIntDataC(Core.anf* _This, int* _Ptr_container)
	{
		*(int**)_This = _Ptr_container;
		return _This;
	}

	internal static unsafe Core.anh* SetCharBufferData(Core.anh* _This, CharBuffer* data)
	{
		*(CharBuffer**)_This = data;
		return _This;
	}

	internal static unsafe Core.ani* SetCharBufferDataAlt(Core.ani* _This, CharBuffer* _Ptr_container)
	{
		*(CharBuffer**)_This = _Ptr_container;
		return _This;
	}

	/// <summary>
	/// Writes only 2 bytes, so any bytes after them in the wrapper are untouched.
	/// </summary>
	internal static unsafe Core.stream.detail.dv* SetUshortValue(Core.stream.detail.dv* _This, ushort value_)
	{
		*(ushort*)_This = value_;
		return _This;
	}

	/// <summary>
	/// Takes bits 16..27, the facility field of an HRESULT. For 0x80070005 the arithmetic shift
	/// gives 0xFFFF8007, and masking with 0xFFF leaves 7.
	/// </summary>
	internal unsafe static int GetHresultFacility(int x)
	{
		return x >> 16 & 4095;
	}

	/// <summary>
	/// Keeps the low 16 bits, the code field: 0x80070005 gives 5.
	/// </summary>
	internal unsafe static uint GetHresultCode(int x)
	{
		return (uint)(x & 65535);
	}

	/// <summary>
	/// Maps a failure HRESULT to a result code; any value of zero or more returns 0.
	/// </summary>
	internal unsafe static int GetErrorFromHresult(int hr)
	{
		int result = 0;
		if (hr < 0)
		{
			// The mask keeps the facility bits, and the test passes only for facility 7, the Win32
			// facility under the HRESULT layout. Its low 16 bits then go to HresultFromWin32:
			// 0x80070005 passes 5.
			if ((hr & 268369920) == 458752)
			{
				result = HresultFromWin32((uint)(hr & 65535));
			}
			else
			{
				// Every other negative value, whatever its facility, maps to one fixed negative
				// code, so its original code is not kept.
				result = -2147417856;
			}
		}
		return result;
	}
}
