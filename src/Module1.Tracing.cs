/*
 * Low-level helpers for a native interop layer. Most holder types (tracer, service locator,
 * allocator, discovery subscription, status provider and others) are handled as one interface
 * pointer in their first field, read, attached, exchanged, released, moved, swapped or cleared in
 * place. Other helpers route byte allocations by size or to the Win32 process heap, copy and
 * measure characters and UTF-8/UTF-16 code points, and forward trace text to a trace stream that
 * AttachTraceBuffer sets up and SubmitTraceStream flushes. A managed state change handler is
 * reached through a GCHandle kept in its holder, which must be allocated before it is read or set
 * and freed last.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// The default of a pointer type is null, so this and NullSerVectorPointerAlt always return
    /// null, and the two ZeroUInt methods always return 0.
    /// </summary>
    internal static unsafe Core.SerVectorHelper* NullSerVectorPointer()
    {
        return default;
    }

    internal static uint ZeroUInt()
    {
        return default;
    }

    internal static unsafe Core.SerVectorHelper* NullSerVectorPointerAlt()
    {
        return default;
    }

    internal static uint ZeroUIntAlt()
    {
        return default;
    }

    /// <summary>
    /// Compares the pointed-to values, not the addresses. On a tie *left &gt;= *right holds, so
    /// right is returned: with 5 and 5 the result is right, and with *left = 3 and *right = 7 it is
    /// left.
    /// </summary>
    internal static unsafe ulong* MinPointerByValue(ulong* left, ulong* right)
    {
        return *left >= *right ? right : left;
    }

    internal static unsafe Core.types.CharBuffer* IdentityCharBufferPointer(Core.types.CharBuffer* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Both buffers are reinterpreted as CharBufferView at the same address and CopyWideString does
    /// the copy. AssignCharBufferSecond and AssignCharBufferThird have identical bodies.
    /// </summary>
    internal static unsafe void AssignCharBuffer(Core.types.CharBuffer* @out, Core.types.CharBuffer* @in)
    {
        CopyWideString((Core.types.CharBufferView*)@out, (Core.types.CharBufferView*)@in);
    }

    internal static unsafe void AssignCharBufferSecond(Core.types.CharBuffer* @out, Core.types.CharBuffer* @in)
    {
        CopyWideString((Core.types.CharBufferView*)@out, (Core.types.CharBufferView*)@in);
    }

    internal static unsafe void AssignCharBufferThird(Core.types.CharBuffer* @out, Core.types.CharBuffer* @in)
    {
        CopyWideString((Core.types.CharBufferView*)@out, (Core.types.CharBufferView*)@in);
    }

    /// <summary>
    /// The body is empty: the reference count passed in is neither read nor changed.
    /// </summary>
    internal static unsafe void NoOpRefCount(std._Ref_count_base* refCount)
    {
    }

    internal static unsafe Core.ITracer* ReturnTracer(
        std.cn tag,
        Core.ITracer* @object,
        Core.mpl_v2.em policy)
    {
        return @object;
    }

    internal static unsafe Core.ITracer* PassThroughTracer(Core.ITracer* @object)
    {
        return @object;
    }

    /// <summary>
    /// Stores p in the holder's first pointer-sized field, the same field that ReadTracer,
    /// ReleaseTracer, MoveTracer and ClearTracerSlot use. A pointer already there is overwritten
    /// without being released, and no reference count on p is changed.
    /// </summary>
    internal static unsafe Core.TracerPtr* AttachTracer(
        Core.TracerPtr* holder,
        Core.attach_ref_t tag,
        Core.ITracer* p)
    {
        *((Core.ITracer**)holder) = p;

        return holder;
    }

    /// <summary>
    /// Returns the previous value so the caller can still dispose of it. With *val = A and newVal =
    /// B, the slot ends as B and A is returned.
    /// </summary>
    internal static unsafe Core.ITracer* ExchangeTracer(
        Core.ITracer** val,
        Core.ITracer* newVal)
    {
        var oldVal = *val;

        *val = newVal;

        return oldVal;
    }

    /// <summary>
    /// Gives the stored pointer to the caller and leaves the holder null, so a second ReleaseTracer
    /// on the same holder returns null.
    /// </summary>
    internal static unsafe Core.ITracer* ReleaseTracer(Core.TracerPtr* holder)
    {
        var rv = *((Core.ITracer**)holder);

        *((Core.ITracer**)holder) = null;

        return rv;
    }

    /// <summary>
    /// The source is read first, then cleared, and only then is the destination written. That order
    /// keeps a self-move intact: with holder == p holding A, pointer = A, p becomes null, then
    /// holder gets A again. Any earlier value in holder is overwritten without release.
    /// </summary>
    internal static unsafe Core.TracerPtr* MoveTracer(
        Core.TracerPtr* holder,
        Core.TracerPtr* p)
    {
        var pointer = *((Core.ITracer**)p);

        *((Core.ITracer**)p) = null;

        *((Core.ITracer**)holder) = pointer;

        return holder;
    }

    /// <summary>
    /// Exposes the slot itself so a caller can write an interface pointer directly into the holder.
    /// </summary>
    internal static unsafe Core.ITracer** TracerSlot(Core.TracerPtr* holder)
    {
        return (Core.ITracer**)holder;
    }

    /// <summary>
    /// Nulls the slot without releasing what it held and returns the holder for chaining.
    /// </summary>
    internal static unsafe Core.TracerPtr* ClearTracerSlot(Core.TracerPtr* holder)
    {
        *((Core.ITracer**)holder) = null;

        return holder;
    }

    /// <summary>
    /// The pointer is treated as a Core.Exception at the same address and handed to
    /// DestroyException. Every other Dispose method here that calls DestroyException uses the same
    /// cast for its own type.
    /// </summary>
    internal static unsafe void DisposeGetInterfaceException(Core.GetInterfaceException* exception)
    {
        DestroyException((Core.Exception*)exception);
    }

    internal static unsafe void DisposeSigningKey(Core.SigningKey* exception)
    {
        DestroyException((Core.Exception*)exception);
    }

    internal static unsafe Core.IAllocator** AllocatorSlot(Core.PointerSlot* slot)
    {
        return (Core.IAllocator**)slot;
    }

    /// <summary>
    /// Writes value_ into the first 32 bits of detail and returns detail so calls can be chained.
    /// </summary>
    internal static unsafe Core.stream.detail.ds* SetStreamDetailValue(Core.stream.detail.ds* detail, uint value_)
    {
        *((uint*)detail) = value_;

        return detail;
    }

    /// <summary>
    /// The first pointer-sized field of the stream is taken as its target buffer.
    /// ReadStreamBufferBytes reads the same kind of field from another stream type.
    /// </summary>
    internal static unsafe Core.types.CharBuffer* ReadStreamPointer(Core.stream.OutputStream* stream)
    {
        return *((Core.types.CharBuffer**)stream);
    }

    internal static unsafe Core.stream.OutputStream* CastToBufferStream(Core.stream.detail.qe* stream)
    {
        return (Core.stream.OutputStream*)stream;
    }

    /// <summary>
    /// os is reinterpreted as an OutputStream, and the result of WriteInterfaceId is returned as
    /// is.
    /// </summary>
    internal static unsafe Core.stream.OutputStream* InsertFormatId(
        Core.stream.detail.qe* os,
        Core.format_iid* value)
    {
        return WriteInterfaceId((Core.stream.OutputStream*)os, value);
    }

    /// <summary>
    /// The id goes into the first 32 bits of formatId, the value InsertFormatId later sends to
    /// WriteInterfaceId.
    /// </summary>
    internal static unsafe Core.format_iid* SetFormatId(
        Core.format_iid* formatId,
        uint id)
    {
        *((uint*)formatId) = id;
        return formatId;
    }

    internal static unsafe void DisposeCreateInstanceException(Core.CreateInstanceException* exception)
    {
        DestroyException((Core.Exception*)exception);
    }

    internal static unsafe void DisposeCertificateStore(Core.CertificateStore* exception)
    {
        DestroyException((Core.Exception*)exception);
    }

    /// <summary>
    /// The body is empty, so neither the slot nor the bytes it points to change.
    /// </summary>
    internal static unsafe void ReleaseObject(sbyte** _Obj)
    {
    }

    internal static unsafe std.CharAllocator* IdentityByteAllocator(std.CharAllocator* helper)
    {
        return helper;
    }

    internal static unsafe std.StringStorage._Bxty* IdentityBxty(std.StringStorage._Bxty* buffer)
    {
        return buffer;
    }

    /// <summary>
    /// DestroyBxty, DestroyStringStorage and DestroyQj all have empty bodies and leave their
    /// argument's memory as it is.
    /// </summary>
    internal static unsafe void DestroyBxty(std.StringStorage._Bxty* buffer)
    {
    }

    internal static unsafe void DestroyStringStorage(std.StringStorage* policy)
    {
    }

    internal static unsafe void DestroyQj(std.qj* tag)
    {
    }

    /// <summary>
    /// memmove permits overlapping ranges. _Count is a byte count, and the destination pointer is
    /// returned.
    /// </summary>
    internal static unsafe sbyte* MoveMemory(
        sbyte* _First1,
        sbyte* _First2,
        ulong _Count)
    {
        memmove(_First1, _First2, _Count);

        return _First1;
    }

    /// <summary>
    /// Reports ulong.MaxValue as the largest request, whatever the allocator. MaxSizeGe reports
    /// long.MaxValue (2^63 - 1) instead, and MaxSizeContainer reports ulong.MaxValue - 1.
    /// </summary>
    internal static unsafe ulong MaxSizeByteAllocator(std.CharAllocator* allocator)
    {
        return ulong.MaxValue;
    }

    /// <summary>
    /// These casts only reinterpret the same address. No field is read or checked.
    /// </summary>
    internal static unsafe std.CharAllocator* CastQjToCharAllocator(std.qj* tag)
    {
        return (std.CharAllocator*)tag;
    }

    internal static unsafe std.CharAllocator* CastGeToCharAllocator(std.ge* check)
    {
        return (std.CharAllocator*)check;
    }

    internal static unsafe ulong MaxSizeGe(std.ge* check)
    {
        return 9223372036854775807UL;
    }

    internal static unsafe std.CharAllocator* CastQjToCharAllocatorView(std.qj* tag)
    {
        return (std.CharAllocator*)tag;
    }

    internal static unsafe std.CharAllocator* CastGeToCharAllocatorView(std.ge* check)
    {
        return (std.CharAllocator*)check;
    }

    internal static ulong IdentityCount(ulong _Count)
    {
        return _Count;
    }

    internal static unsafe sbyte* AllocateBytes(
        std.CharAllocator* allocator,
        ulong _Count)
    {
        void* memory = default;

        // Requests of 4096 bytes or more go through AllocateLargeBlock and smaller ones through AllocateMemory; a
        // zero count returns null and allocates nothing. The caller must free with the routine
        // that matches the size it passed.
        if (_Count >= 0x1000)
        {
            // For example, _Count = 4096 takes this branch, while 4095 goes to AllocateMemory.
            memory = AllocateLargeBlock(_Count);
        }
        else
        {
            if (_Count != 0)
            {
                memory = AllocateMemory(_Count);
            }
            else
            {
                memory = null;
            }
        }

        return (sbyte*)memory;
    }

    internal static unsafe void CopyByte(sbyte* _Left, sbyte* _Right)
    {
        *_Left = *_Right;
    }

    internal static unsafe sbyte** IdentityBytePtr(sbyte** _Val)
    {
        return _Val;
    }

    internal static unsafe sbyte** IdentityBytePtrArg(sbyte** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies the pointer value, not the bytes it points to, so afterwards both slots refer to the
    /// same memory.
    /// </summary>
    internal static unsafe void CopyBytePtr(
        sbyte** _Obj,
        sbyte** source)
    {
        *_Obj = *source;
    }

    internal static ulong IdentityLength(ulong _Len)
    {
        return _Len;
    }

    /// <summary>
    /// Returns the pointer to the larger value. On equal values _Left wins: if both point to 4,
    /// _Left is returned. MinPointer below also returns _Left on ties, unlike the ByValue variants,
    /// which return right.
    /// </summary>
    internal static unsafe ulong* MaxPointer(
        ulong* _Left,
        ulong* _Right)
    {
        return *_Left >= *_Right ? _Left : _Right;
    }

    internal static unsafe ulong* MinPointer(
        ulong* _Left,
        ulong* _Right)
    {
        return *_Right >= *_Left ? _Left : _Right;
    }

    internal static long MaxLong()
    {
        return long.MaxValue;
    }

    /// <summary>
    /// Always calls AllocateMemory, whatever the size. Requests of zero bytes or of 4096 and more
    /// skip the size split that AllocateOrHeap and AllocateBytes apply.
    /// </summary>
    internal static unsafe void* AllocateRaw(ulong _Bytes)
    {
        return AllocateMemory(_Bytes);
    }

    internal static unsafe void* AllocateOrHeap(ulong _Bytes)
    {
        // Same split as AllocateBytes: 4096 or more uses AllocateLargeBlock, 1 to 4095 uses AllocateMemory, zero
        // returns null.
        if (_Bytes >= 0x1000)
        {
            return AllocateLargeBlock(_Bytes);
        }
        else
        {
            if (_Bytes != 0)
            {
                // 1 through 4095 end here. For example, 100 goes to AllocateMemory, and 4096 takes
                // the branch above.
                return AllocateMemory(_Bytes);
            }
            else
            {
                return null;
            }
        }
    }

    /// <summary>
    /// Returns holder unchanged. locator is neither stored nor read.
    /// </summary>
    internal static unsafe Core.qw* IdentityQw(
        Core.qw* holder,
        Core.IServiceLocator* locator)
    {
        return holder;
    }

    /// <summary>
    /// This and the service locator helpers below keep a locator pointer in the holder's first
    /// field, just as the tracer helpers do. Attaching overwrites the old pointer without releasing
    /// it.
    /// </summary>
    internal static unsafe Core.ServiceLocatorRef* AttachServiceLocator(
        Core.ServiceLocatorRef* holder,
        Core.attach_ref_t tag,
        Core.IServiceLocator* p)
    {
        *((Core.IServiceLocator**)holder) = p;

        return holder;
    }

    /// <summary>
    /// With *val = A and newVal = B, the slot becomes B and A is returned for the caller to dispose
    /// of.
    /// </summary>
    internal static unsafe Core.IServiceLocator* ExchangeServiceLocator(
        Core.IServiceLocator** val,
        Core.IServiceLocator* newVal)
    {
        var oldVal = *val;

        *val = newVal;

        return oldVal;
    }

    /// <summary>
    /// Returns the stored locator and leaves the holder null. GetServiceLocator and
    /// ReadServiceLocator read the same field without clearing it.
    /// </summary>
    internal static unsafe Core.IServiceLocator* ReleaseServiceLocator(Core.ServiceLocatorRef* holder)
    {
        var rv = *((Core.IServiceLocator**)holder);

        *((Core.IServiceLocator**)holder) = null;

        return rv;
    }

    /// <summary>
    /// Uses the same read, clear source, write destination order as MoveTracer, so a holder moved
    /// onto itself keeps its locator.
    /// </summary>
    internal static unsafe Core.ServiceLocatorRef* MoveServiceLocator(
        Core.ServiceLocatorRef* holder,
        Core.ServiceLocatorRef* p)
    {
        var pointer = *((Core.IServiceLocator**)p);

        *((Core.IServiceLocator**)p) = null;

        *((Core.IServiceLocator**)holder) = pointer;

        return holder;
    }

    internal static unsafe Core.ServiceLocatorRef* IdentityServiceLocatorHolder(Core.ServiceLocatorRef* _Arg)
    {
        return _Arg;
    }

    internal static unsafe sbyte* IdentityBytePointer(sbyte* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The old byte is saved first so that the two bytes trade places. If both pointers are the
    /// same address, the byte is unchanged.
    /// </summary>
    internal static unsafe void SwapBytes(sbyte* _Left, sbyte* _Right)
    {
        var oldValue = *_Left;

        *_Left = *_Right;
        *_Right = oldValue;
    }

    /// <summary>
    /// DisposeFakeProxy and DisposeIteratorBase have empty bodies, and InitFakeProxy returns proxy
    /// without reading allocator or container.
    /// </summary>
    internal static unsafe void DisposeFakeProxy(std._Fake_proxy_ptr_impl* proxy)
    {
    }

    internal static unsafe std._Fake_proxy_ptr_impl* InitFakeProxy(
        std._Fake_proxy_ptr_impl* proxy,
        std._Fake_allocator* allocator,
        std._Container_base0* container)
    {
        return proxy;
    }

    internal static unsafe void DisposeIteratorBase(
        std._Iterator_base0* iterator,
        void* container)
    {
    }

    internal static unsafe void DisposeSystemException(Core.SystemException* exception)
    {
        DestroyException((Core.Exception*)exception);
    }

    /// <summary>
    /// Stores value_ as the first 32-bit signed field of detail and returns detail for chaining.
    /// </summary>
    internal static unsafe Core.stream.detail.dp* SetStreamDetailIntValue(
        Core.stream.detail.dp* detail,
        int value_)
    {
        *((int*)detail) = value_;

        return detail;
    }

    /// <summary>
    /// The width is the first int of the options, the same field GetFormatWidth reads back, so a
    /// value set here reads back unchanged.
    /// </summary>
    internal static unsafe void SetFormatWidth(
        Core.stream.format_options_t* options,
        int w)
    {
        *((int*)options) = w;
    }

    /// <summary>
    /// SetFillChar and SetWidth each write their argument into the first 32-bit field and return
    /// the same pointer for chaining.
    /// </summary>
    internal static unsafe Core.stream.fill* SetFillChar(
        Core.stream.fill* fill,
        uint ch)
    {
        *((uint*)fill) = ch;
        return fill;
    }

    internal static unsafe Core.stream.width* SetWidth(
        Core.stream.width* width,
        int n)
    {
        *((int*)width) = n;
        return width;
    }

    internal static unsafe Core.types.CharBuffer* IdentityStream(Core.types.CharBuffer* stream)
    {
        return stream;
    }

    internal static unsafe int GetFormatWidth(Core.stream.format_options_t* options)
    {
        return *((int*)options);
    }

    /// <summary>
    /// The default forward_iterator_tag value only picks the AppendCharRange overload.
    /// AppendCharRange's own result is dropped and buffer is returned.
    /// </summary>
    internal static unsafe Core.types.CharBuffer* WriteChars(
        Core.types.CharBuffer* buffer,
        char* first,
        char* last)
    {
        var tag = default(std.forward_iterator_tag);

        AppendCharRange(buffer, first, last, tag);

        return buffer;
    }

    /// <summary>
    /// Returns the count that AppendNarrowChars reports. The default policy value only picks the
    /// overload.
    /// </summary>
    internal static unsafe ulong WriteNarrow(
        Core.types.CharBuffer* stream,
        sbyte* str,
        ulong n)
    {
        var policy = default(Core.mpl_v2.ek);

        return AppendNarrowChars(stream, str, n, policy);
    }

    /// <summary>
    /// Copies exactly one element from src_begin to dst and returns 1 as the unit count. src_end is
    /// never read, so the caller must supply at least one element.
    /// </summary>
    internal static unsafe ulong CopyCodePoint(
        uint* src_begin,
        uint* src_end,
        uint* dst)
    {
        *dst = *src_begin;

        return 1;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TryWriteWideChar(
        uint* @in,
        char* @out)
    {
        var wch = *@in;

        // Values that need more than one 16-bit unit return false and leave *@out untouched. For
        // example, 0x1F600 is refused, while 0xFFFF still goes to StoreWideChar.
        if (wch > 0xFFFF)
        {
            return false;
        }

        StoreWideChar(wch, @out);

        return true;
    }

    /// <summary>
    /// Forwards n and ch with a default policy value and returns AppendRepeatedCodePoint's count.
    /// </summary>
    internal static unsafe ulong WriteFillChar(
        Core.types.CharBuffer* stream,
        ulong n,
        uint ch)
    {
        var policy = default(Core.mpl_v2.ek);

        return AppendRepeatedCodePoint(stream, n, ch, policy);
    }

    internal static unsafe ulong WriteWithOptions(
        Core.types.CharBuffer* os,
        Core.stream.format_options_t* options,
        sbyte* str)
    {
        return WritePaddedNarrow(os, options, str);
    }

    /// <summary>
    /// Reads the stream's first pointer field as a CharBuffer pointer, then returns that same
    /// address viewed as bytes.
    /// </summary>
    internal static unsafe sbyte* ReadStreamBufferBytes(Core.stream.rn* stream)
    {
        return (sbyte*)(*(Core.types.CharBuffer**)stream);
    }

    /// <summary>
    /// Shifts the code right 16 bits and keeps 15 bits, so the sign bit never reaches the result.
    /// For 0x000A0003 this gives 10. For a negative code, 0x80070005, the arithmetic shift gives
    /// 0xFFFF8007, and the mask leaves 7.
    /// </summary>
    internal static int PELNELIX_GET_RESULT_FACILITY(int res)
    {
        return (res >> 16) & 0x7FFF;
    }

    internal static unsafe void DisposeNonceTracker(Core.NonceTracker* exception)
    {
        DestroyException((Core.Exception*)exception);
    }

    internal static unsafe void DisposeResultCodeException(Core.ResultCodeException* exception)
    {
        DestroyException((Core.Exception*)exception);
    }

    internal static unsafe void DisposeRecordLayer(Core.RecordLayer* exception)
    {
        DestroyException((Core.Exception*)exception);
    }

    /// <summary>
    /// Reads the stored locator without clearing the holder, unlike ReleaseServiceLocator.
    /// </summary>
    internal static unsafe Core.IServiceLocator* GetServiceLocator(Core.ServiceLocatorRef* holder)
    {
        return *((Core.IServiceLocator**)holder);
    }

    /// <summary>
    /// Returns _Where unchanged. Nothing is allocated and _Size is not read.
    /// </summary>
    internal static unsafe void* PlaceAt(ulong _Size, void* _Where)
    {
        return _Where;
    }

    /// <summary>
    /// Both allocators are viewed as PointerSlot, and AssignAllocatorSlot does the assignment.
    /// target is returned for chaining.
    /// </summary>
    internal static unsafe Core.abi_v1_allocator* AssignAllocator(
        Core.abi_v1_allocator* target,
        Core.abi_v1_allocator* source)
    {
        AssignAllocatorSlot((Core.PointerSlot*)target, (Core.PointerSlot*)source);

        return target;
    }

    /// <summary>
    /// Forwards to MoveCharBuffer and returns its result.
    /// </summary>
    internal static unsafe Core.types.CharBuffer* MoveAssignCharBuffer(
        Core.types.CharBuffer* buffer,
        Core.types.CharBuffer* other)
    {
        return MoveCharBuffer(buffer, other);
    }

    internal static unsafe ulong MaxSizeRx(Core.types.SequenceBase* sequence)
    {
        return ulong.MaxValue;
    }

    internal static unsafe void DestroyRw(Core.types.NativeBlock52* block)
    {
    }

    /// <summary>
    /// CastRwToRy and CastRwToRyView only reinterpret the same address as a NativeBlock12.
    /// </summary>
    internal static unsafe Core.types.NativeBlock12* CastRwToRy(Core.types.NativeBlock52* block)
    {
        return (Core.types.NativeBlock12*)block;
    }

    internal static unsafe Core.types.NativeBlock12* CastRwToRyView(Core.types.NativeBlock52* block)
    {
        return (Core.types.NativeBlock12*)block;
    }

    internal static void NoOp()
    {
    }

    internal static unsafe void NoOpDestroyContainer(Core.types.Container* container)
    {
    }

    /// <summary>
    /// This and the C and R variants all read the view's first field as a char pointer, so they
    /// return the same value for the same view.
    /// </summary>
    internal static unsafe char* ReadCharPointer(Core.types.WideCharView* view)
    {
        return *((char**)view);
    }

    internal static unsafe char* ReadCharPointerC(Core.types.WideCharView* c)
    {
        return *((char**)c);
    }

    internal static unsafe char* ReadCharPointerR(Core.types.WideCharView* r)
    {
        return *((char**)r);
    }

    /// <summary>
    /// 18446744073709551614 is ulong.MaxValue - 1.
    /// </summary>
    internal static unsafe ulong MaxSizeContainer(Core.types.Container* container)
    {
        return 18446744073709551614UL;
    }

    internal static unsafe void SetByte(sbyte* c, sbyte d)
    {
        *c = d;
    }

    /// <summary>
    /// Passes n and a zero byte to AssignRepeatedByte. ZeroFillCharBuffer does the same for wide
    /// buffers with '\0'.
    /// </summary>
    internal static unsafe void ZeroFill(Core.types.Container* container, ulong n)
    {
        AssignRepeatedByte(container, n, 0);
    }

    internal static unsafe Core.types.sc* CastContainerToSc(Core.types.Container* container)
    {
        return (Core.types.sc*)container;
    }

    /// <summary>
    /// Reads the container's first field as a byte pointer. ReadContainerBytesAlt is identical.
    /// </summary>
    internal static unsafe sbyte* ReadContainerBytes(Core.types.Container* container)
    {
        return *((sbyte**)container);
    }

    /// <summary>
    /// Every ReadCharBufferChars variant and ReadCharBufferCharPointer read the same first char
    /// pointer of the buffer.
    /// </summary>
    internal static unsafe char* ReadCharBufferChars(Core.types.CharBuffer* buffer)
    {
        return *((char**)buffer);
    }

    internal static unsafe char* ReadCharBufferCharsC(Core.types.CharBuffer* c)
    {
        return *((char**)c);
    }

    internal static unsafe char* ReadCharBufferCharsR(Core.types.CharBuffer* r)
    {
        return *((char**)r);
    }

    internal static unsafe char* ReadCharBufferCharsS(Core.types.CharBuffer* r)
    {
        return *((char**)r);
    }

    /// <summary>
    /// tag only picks the overload. The iterator is dereferenced once and not advanced.
    /// </summary>
    internal static unsafe char* ReadCharAt(
        Core.el tag,
        char** it)
    {
        return *it;
    }

    internal static unsafe sbyte* ReadNarrowViewBytes(Core.types.NarrowCharView* view)
    {
        return *((sbyte**)view);
    }

    internal static unsafe sbyte* ReadNarrowViewBytesC(Core.types.NarrowCharView* c)
    {
        return *((sbyte**)c);
    }

    internal static unsafe sbyte* ReadNarrowViewBytesR(Core.types.NarrowCharView* r)
    {
        return *((sbyte**)r);
    }

    /// <summary>
    /// Counts the UTF-16 units for a code point: 0x41 gives 1, 0x1F600 gives 2, and anything above
    /// 0x10FFFF, such as 0x110000, gives 0.
    /// </summary>
    internal static ulong CodePointUtf16Length(uint wc)
    {
        if (wc <= 0xFFFF)
        {
            return 1;
        }

        if (wc <= 0x10FFFF)
        {
            return 2;
        }

        return 0;
    }

    internal static unsafe void ZeroFillCharBuffer(Core.types.CharBuffer* buffer, ulong n)
    {
        AssignRepeatedChar(buffer, n, '\0');
    }

    internal static unsafe char* ReadCharBufferCharsView(Core.types.CharBuffer* buffer)
    {
        return *((char**)buffer);
    }

    internal static unsafe sbyte* IdentityBytePointerA(sbyte* value)
    {
        return value;
    }

    internal static unsafe sbyte* ReadBytePointer(sbyte** p)
    {
        return *p;
    }

    internal static unsafe sbyte* ReadBytePointerR(sbyte** r)
    {
        return *r;
    }

    internal static unsafe sbyte* ReadBytePointerS(sbyte** r)
    {
        return *r;
    }

    internal static unsafe sbyte* ReadByteAt(
        Core.el tag,
        sbyte** it)
    {
        return *it;
    }

    internal static unsafe int WriteBytesTo(
        sbyte** @in,
        Core.types.CharBuffer* @out,
        ulong outOffset)
    {
        return DecodeUtf8CodePoint(@in, @out, outOffset);
    }

    internal static unsafe Core.types.CharBuffer* WriteWideString(
        Core.types.CharBuffer* buffer,
        char* s)
    {
        // The length comes from WideStringLength on s, so s must be null-terminated.
        AssignWideChars(buffer, s, WideStringLength(s));

        return buffer;
    }

    internal static void AssertExpression([MarshalAs(UnmanagedType.U1)] bool expressionResult)
    {
    }

    internal static unsafe Core.types.CharBufferView* IdentityCharBufferView(Core.types.CharBufferView* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Does the same copy as AssignCharBuffer, but returns buffer so the call can be chained.
    /// </summary>
    internal static unsafe Core.types.CharBuffer* AssignCharBufferThenReturn(
        Core.types.CharBuffer* buffer,
        Core.types.CharBuffer* other)
    {
        CopyWideString((Core.types.CharBufferView*)buffer, (Core.types.CharBufferView*)other);

        return buffer;
    }

    internal static unsafe Core.types.sc* CastContainerToScView(Core.types.Container* container)
    {
        return (Core.types.sc*)container;
    }

    internal static unsafe sbyte* ReadContainerBytesAlt(Core.types.Container* container)
    {
        return *((sbyte**)container);
    }

    /// <summary>
    /// Sends the header through WriteTraceMessage at the fixed level value 300 and returns that
    /// call's result.
    /// </summary>
    internal static unsafe int TraceHeader(
        Core.ITracer* tracer,
        sbyte* traceHeader)
    {
        return WriteTraceMessage(tracer, ((Core.ITracer.TraceLevel)300), traceHeader);
    }

    /// <summary>
    /// Always 512, whatever the holder contains.
    /// </summary>
    internal static unsafe ulong TraceBufferSize(Core.detail.TraceBufferHolder* holder)
    {
        return 512UL;
    }

    /// <summary>
    /// Initializes the proxy as a TraceStream2 with holder's buffer. CastToTraceStream gives the
    /// same view, which WriteTraceNarrow, WriteTraceWide and SubmitTraceStream take.
    /// </summary>
    internal static unsafe Core.detail.TraceStreamProxy* AttachTraceBuffer(
        Core.detail.TraceStreamProxy* proxy,
        Core.detail.TraceBufferHolder* holder)
    {
        InitTraceStream(((Core.detail.TraceStream2*)proxy), holder);

        return proxy;
    }

    internal static unsafe Core.detail.TraceStream2* CastToTraceStream(Core.detail.TraceStreamProxy* proxy)
    {
        return (Core.detail.TraceStream2*)proxy;
    }

    internal static unsafe void WriteTraceNarrow(
        Core.detail.TraceStream2* os,
        sbyte* str,
        ulong n)
    {
        // The padded writer gets a default value and 0 for its two extra arguments. str and n pass
        // through unchanged.
        WriteTraceNarrowPadded(os, default, 0UL, str, n);
    }

    /// <summary>
    /// Bytes needed in UTF-8: 0x7F gives 1, 0x80 gives 2, 0x800 gives 3, 0x10000 gives 4, and
    /// values above 0x10FFFF give 0.
    /// </summary>
    internal static ulong Utf8LengthOfCodePoint(uint wc)
    {
        if (wc <= 0x7F)
        {
            return 1;
        }

        if (wc <= 0x7FF)
        {
            return 2;
        }

        if (wc <= 0xFFFF)
        {
            return 3;
        }

        if (wc <= 0x10FFFF)
        {
            return 4;
        }

        return 0;
    }

    /// <summary>
    /// Same ranges as Utf8LengthOfCodePoint, except that values above 0x10FFFF give 1 instead of 0.
    /// For 0x110000 this returns 1.
    /// </summary>
    internal static ulong Utf8LengthOfSource(uint src)
    {
        if (src <= 0x7F)
        {
            return 1;
        }
        else if (src <= 0x7FF)
        {
            return 2;
        }
        else if (src <= 0xFFFF)
        {
            return 3;
        }
        else if (src <= 0x10FFFF)
        {
            return 4;
        }
        else
        {
            return 1;
        }
    }

    internal static unsafe ulong WriteCodePointUtf8(
        uint src,
        sbyte* dst)
    {
        // size is the number of bytes EncodeUtf8CodePoint wrote at dst.
        var size = EncodeUtf8CodePoint(src, dst);

        // If EncodeUtf8CodePoint writes nothing for the code point, 0x3F is written instead, so the result is
        // never zero and a bad code point takes one output byte.
        if (size == 0)
        {
            size = EncodeUtf8CodePoint(0x3F, dst);
        }

        return size;
    }

    internal static unsafe void WriteTraceWide(
        Core.detail.TraceStream2* os,
        char* str,
        ulong n)
    {
        // The wide counterpart of WriteTraceNarrow. It forwards to the padded writer with the same
        // default and 0 arguments.
        WriteTraceWidePadded(os, default, 0UL, str, n);
    }

    internal static unsafe Core.detail.TraceStream2* SubmitTraceStream(
        Core.detail.TraceSubmitter* submitter,
        Core.detail.TraceStream2* traceStream)
    {
        // submitter is never read. The stream is flushed and returned.
        FlushTraceStream(traceStream);

        return traceStream;
    }

    internal static unsafe Core.detail.TraceFinalizer_Ignore* IdentityTraceFinalizer(
        Core.detail.TraceFinalizer_Ignore* finalizer,
        Core.detail.TraceLevelTester* tester,
        sbyte* file,
        int line)
    {
        // Returns finalizer unchanged. tester, file and line are not read.
        return finalizer;
    }

    internal static unsafe Core.ITracer* ReadTracer(Core.TracerPtr* holder)
    {
        return *((Core.ITracer**)holder);
    }

    /// <summary>
    /// The provider's first field is read as its tracer pointer. Nothing is cleared or changed.
    /// </summary>
    internal static unsafe Core.ITracer* ReadProviderTracer(Core.TracerProvider* provider)
    {
        return *((Core.ITracer**)provider);
    }

    internal static unsafe Core.IServiceLocator* ReadServiceLocator(Core.ServiceLocatorRef* holder)
    {
        return *((Core.IServiceLocator**)holder);
    }

    internal static unsafe Core.IAllocator* ReadAllocator(Core.PointerSlot* slot)
    {
        return *((Core.IAllocator**)slot);
    }

    /// <summary>
    /// Despite the name, this calls MoveAllocator, so source is left null. AssignAbiAllocator
    /// copies the pointer and leaves source as it was.
    /// </summary>
    internal static unsafe Core.abi_v1_allocator* AssignAllocatorView(
        Core.abi_v1_allocator* target,
        Core.abi_v1_allocator* source)
    {
        MoveAllocator((Core.PointerSlot*)target, (Core.PointerSlot*)source);

        return target;
    }

    internal static unsafe Core.IAllocator** IdentityAllocatorSlot(Core.IAllocator** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The old left value is saved in tmp so that the two slots trade pointers. No reference counts
    /// change.
    /// </summary>
    internal static unsafe void SwapAllocatorSlots(
        Core.IAllocator** _Left,
        Core.IAllocator** _Right)
    {
        var tmp = *_Left;

        *_Left = *_Right;
        *_Right = tmp;
    }

    internal static unsafe void SwapAllocators(
        Core.PointerSlot* slot,
        Core.PointerSlot* other)
    {
        // Swaps the pointers stored in the two slots' first fields. Neither allocator is released
        // or retained.
        var _ptr = *((Core.IAllocator**)slot);

        *((Core.IAllocator**)slot) = *((Core.IAllocator**)other);
        *((Core.IAllocator**)other) = _ptr;
    }

    /// <summary>
    /// Stores p in the slot's first field and overwrites the previous allocator pointer without
    /// releasing it.
    /// </summary>
    internal static unsafe Core.PointerSlot* AttachAllocator(
        Core.PointerSlot* slot,
        Core.attach_ref_t tag,
        Core.IAllocator* p)
    {
        *((Core.IAllocator**)slot) = p;

        return slot;
    }

    /// <summary>
    /// With *val = A and newVal = B, the slot holds B afterwards and A is returned.
    /// </summary>
    internal static unsafe Core.IAllocator* ExchangeAllocator(
        Core.IAllocator** val,
        Core.IAllocator* newVal)
    {
        var oldVal = *val;

        *val = newVal;

        return oldVal;
    }

    /// <summary>
    /// Returns the allocator and leaves the slot null, so ownership passes to the caller.
    /// </summary>
    internal static unsafe Core.IAllocator* ReleaseAllocator(Core.PointerSlot* slot)
    {
        var rv = *((Core.IAllocator**)slot);

        *((Core.IAllocator**)slot) = null;

        return rv;
    }

    /// <summary>
    /// Reading before clearing p keeps a self-move intact: with slot == p holding A, the slot ends
    /// holding A.
    /// </summary>
    internal static unsafe Core.PointerSlot* MoveAllocator(
        Core.PointerSlot* slot,
        Core.PointerSlot* p)
    {
        var pointer = *((Core.IAllocator**)p);

        *((Core.IAllocator**)p) = null;

        *((Core.IAllocator**)slot) = pointer;

        return slot;
    }

    internal static unsafe Core.PointerSlot* IdentityAllocatorPointerSlot(Core.PointerSlot* _Arg)
    {
        return _Arg;
    }

    internal static unsafe Core.abi_v1_allocator* IdentityAbiAllocator(Core.abi_v1_allocator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe ulong* IdentityUlongPointer(ulong* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void SwapUlongs(
        ulong* _Left,
        ulong* _Right)
    {
        // The temporary keeps the left value while right is copied over it, so the two values are
        // exchanged. SwapChars follows the same order.
        var _Tmp = *_Left;

        *_Left = *_Right;

        *_Right = _Tmp;
    }

    internal static unsafe char* IdentityCharPointer(char* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void SwapChars(
        char* _Left,
        char* _Right)
    {
        var _Tmp = *_Left;

        *_Left = *_Right;

        *_Right = _Tmp;
    }

    internal static unsafe sbyte* IdentityBytePointerP(sbyte* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe void DisposeContainerBase(std._Container_base0* container)
    {
    }

    /// <summary>
    /// Reports long.MaxValue (2^63 - 1) as the largest character count.
    /// </summary>
    internal static unsafe ulong MaxSizeCharBuffer(Core.types.CharBuffer* buffer)
    {
        return 9223372036854775807UL;
    }

    internal static unsafe ulong* MaxPointerByValue(ulong* left, ulong* right)
    {
        // On equal values right is returned. With 7 and 7 the result is right, and with *left = 9
        // and *right = 2 it is left.
        return *right >= *left ? right : left;
    }

    internal static unsafe void* HeapAllocateFlags(
        void* heap,
        ulong size,
        uint flags)
    {
        // The Win32 HeapAlloc argument order is heap, flags, size, which differs from this
        // method's order. HeapAlloc returns null on failure unless its flags ask for exceptions.
        return HeapAlloc(heap, flags, size);
    }

    internal static unsafe void* HeapAllocateDefault(ulong size)
    {
        // Allocates from the process heap with flags 0.
        return HeapAlloc(GetProcessHeap(), 0, size);
    }

    internal static unsafe void* HeapAllocateAligned(
        ulong bytes,
        ulong alignment)
    {
        return HeapAlloc(GetProcessHeap(), 0, bytes);
    }

    internal static unsafe char* CopyChars(
        char* s,
        char* p,
        ulong n)
    {
        // n counts chars, and each char is 2 bytes, so n = 5 moves 10 bytes. memmove permits
        // overlap.
        memmove(s, p, n * 2);

        return s;
    }

    internal static unsafe Core.types.td* CastCharBufferToTd(Core.types.CharBuffer* buffer)
    {
        return (Core.types.td*)buffer;
    }

    internal static unsafe char* ReadCharBufferCharPointer(Core.types.CharBuffer* buffer)
    {
        return *((char**)buffer);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool PELNELIX_SUCCEEDED(int res)
    {
        // Zero and positive codes succeed, negative ones fail. PELNELIX_FAILED is the exact
        // complement: 0 succeeds, -1 fails.
        return res >= 0;
    }

    internal static unsafe Core.IServiceLocator* ReturnServiceLocator(
        std.cn tag,
        Core.IServiceLocator* @object,
        Core.mpl_v2.eh policy)
    {
        return @object;
    }

    internal static unsafe Core.IServiceLocator* IdentityServiceLocator(Core.IServiceLocator* @object)
    {
        return @object;
    }

    internal static unsafe Core.ServiceLocatorRef* AttachServiceLocatorDefault(
        Core.ServiceLocatorRef* holder,
        Core.IServiceLocator* p)
    {
        // The shared attachReference tag is passed so that callers need not supply one.
        AttachServiceLocator(holder, attachReference, p);

        return holder;
    }

    internal static unsafe Core.IObject* IdentityObject(Core.IObject* val)
    {
        return val;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool PELNELIX_FAILED(int res)
    {
        return res < 0;
    }

    /// <summary>
    /// This and the other Process methods have empty bodies. The exception passed in is neither
    /// read nor destroyed here.
    /// </summary>
    internal static unsafe void ProcessResultCodeException(
        Core.detail.VoidExceptionProcessor* processor,
        Core.ResultCodeException* exception)
    {
    }

    internal static unsafe void ProcessException(
        Core.detail.VoidExceptionProcessor* processor,
        Core.Exception* exception)
    {
    }

    internal static unsafe void ProcessBadAlloc(
        Core.detail.VoidExceptionProcessor* processor,
        std.bad_alloc* exception)
    {
    }

    internal static unsafe void ProcessLengthError(
        Core.detail.VoidExceptionProcessor* processor,
        std.length_error* exception)
    {
    }

    internal static unsafe void ProcessStdException(
        Core.detail.VoidExceptionProcessor* processor,
        std.exception* exception)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IdentityBool([MarshalAs(UnmanagedType.U1)] bool value)
    {
        return value;
    }

    internal static unsafe void* CastTgToVoid(Core.types.tg* value)
    {
        return (void*)value;
    }

    internal static unsafe Core.IAllocator* ReadAllocatorA(Core.PointerSlot* slot)
    {
        return *((Core.IAllocator**)slot);
    }

    internal static unsafe Core.IAllocator* ReadAllocatorB(Core.PointerSlot* slot)
    {
        return *((Core.IAllocator**)slot);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HeapFreeFlags(
        void* heap,
        void* ptr,
        uint flags)
    {
        // Win32 HeapFree returns a nonzero BOOL on success, and this converts it to true.
        return HeapFree(heap, flags, ptr) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HeapFreeDefault(void* ptr)
    {
        return HeapFree(GetProcessHeap(), 0, ptr) != 0;
    }

    internal static unsafe void HeapFreeAligned(
        void* ptr,
        ulong bytes,
        ulong alignment)
    {
        // Frees from the process heap and discards HeapFree's result.
        HeapFree(GetProcessHeap(), 0, ptr);
    }

    internal static unsafe Core.IAllocator* ReturnAllocator(
        std.cn tag,
        Core.IAllocator* @object,
        Core.mpl_v2.ei policy)
    {
        return @object;
    }

    internal static unsafe Core.IAllocator* IdentityAllocator(Core.IAllocator* @object)
    {
        return @object;
    }

    internal static unsafe Core.IAllocator* ReadAllocatorC(Core.PointerSlot* slot)
    {
        return *((Core.IAllocator**)slot);
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe Core.PointerSlot* AssignAllocatorFromSlot(
        Core.PointerSlot* slot,
        Core.PointerSlot* p)
    {
        // Copies the pointer out of p and attaches it to slot. p keeps its value, so both slots
        // then refer to the same allocator.
        var allocator = *((Core.IAllocator**)p);

        AttachAllocator(slot, attachReference, allocator);

        return slot;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe Core.abi_v1_allocator* AssignAbiAllocator(
        Core.abi_v1_allocator* target,
        Core.abi_v1_allocator* source)
    {
        // Same copy as AssignAllocatorFromSlot: both allocators end up sharing one pointer, and
        // source is not cleared.
        var allocator = *((Core.IAllocator**)source);

        AttachAllocator((Core.PointerSlot*)target, attachReference, allocator);

        return target;
    }

    internal static unsafe void* CastTgToVoidView(Core.types.tg* value)
    {
        return (void*)value;
    }

    /// <summary>
    /// Nulls the slot without releasing its allocator.
    /// </summary>
    internal static unsafe Core.PointerSlot* ClearAllocatorSlot(Core.PointerSlot* slot)
    {
        *((Core.IAllocator**)slot) = null;

        return slot;
    }

    internal static void NoOpSecond()
    {
    }

    internal static unsafe void NoOpCharBuffer(Core.types.CharBuffer* buffer)
    {
    }

    internal static unsafe Core.types.td* CastCharBufferToTdView(Core.types.CharBuffer* buffer)
    {
        return (Core.types.td*)buffer;
    }

    /// <summary>
    /// Writes one wide character. SetByte is the narrow counterpart.
    /// </summary>
    internal static unsafe void SetChar(char* c, char d)
    {
        *c = d;
    }

    internal static unsafe int ReturnSegmentChangeError(
        cytazo.IDiscoveryEvent* discoveryEvent,
        Core.types.Container* oldSegment,
        Core.types.Container* newSegment)
    {
        // This always reports the same negative code, so PELNELIX_FAILED is true for every segment
        // change passed through here.
        return -2147483581;
    }

    internal static unsafe cytazo.IDiscoveryEvent* IdentityDiscoveryEvent(cytazo.IDiscoveryEvent* discoveryEvent)
    {
        return discoveryEvent;
    }

    internal static unsafe Core.IEvents* IdentityEvents(Core.IEvents* events)
    {
        return events;
    }

    internal static unsafe void DisposeSegmentInfo(cytazo.SegmentInfo* segmentInfo)
    {
        // segmentInfo is treated as a Container at the same address, and its narrow string is
        // destroyed.
        DestroyNarrowString((Core.types.Container*)segmentInfo);
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe Enterprise.AI.Interfaces.ICytazoStateChangeHandler GetStateChangeHandler(msclr.StateChangeHandlerRoot* holder)
    {
        // The holder's first 8 bytes are read as a GCHandle value. A zero value, as left by
        // FreeStateChangeHandle, makes the GCHandle conversion throw InvalidOperationException. A
        // null target casts to null, and a target of another type throws InvalidCastException.
        var handle = new System.IntPtr(*(long*)holder);

        var target = ((System.Runtime.InteropServices.GCHandle)(handle)).Target;

        return (Enterprise.AI.Interfaces.ICytazoStateChangeHandler)(target);
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe msclr.StateChangeHandlerRoot* SetStateChangeHandler(
        msclr.StateChangeHandlerRoot* holder,
        Enterprise.AI.Interfaces.ICytazoStateChangeHandler t)
    {
        var handle = new System.IntPtr(*(long*)holder);

        // The handle is rebuilt from the holder, so the new target is seen by later
        // GetStateChangeHandler calls on the same holder.
        var gcHandle = (System.Runtime.InteropServices.GCHandle)(handle);

        gcHandle.Target = t;

        return holder;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeStateChangeHandle(msclr.StateChangeHandlerRoot* holder)
    {
        var handle = new System.IntPtr(*(long*)holder);

        var gcHandle = (System.Runtime.InteropServices.GCHandle)(handle);

        // Frees the handle, then zeroes the holder so the stale handle value is not kept. Calling
        // this again on the zeroed holder throws, because a zero value cannot be converted to a
        // GCHandle.
        gcHandle.Free();

        *((long*)holder) = 0;
    }

    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe msclr.StateChangeHandlerRoot* AllocateStateChangeHandle(msclr.StateChangeHandlerRoot* holder)
    {
        // Allocates a normal handle with no target and stores it in the holder.
        // SetStateChangeHandler then fills the target, and FreeStateChangeHandle must eventually
        // release it.
        System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);

        *((IntPtr*)holder) = handle;

        return holder;
    }

    internal static unsafe Core.WriteBuffer* InitServiceLocatorBase(
        Core.WriteBuffer* buffer,
        Core.IServiceLocator* sl)
    {
        // The buffer is viewed as a ServiceLocatorRef, and sl goes into its first field.
        // InitDirectServiceStrategy does the same for a strategy.
        AttachServiceLocator((Core.ServiceLocatorRef*)buffer, attachReference, sl);

        return buffer;
    }

    internal static unsafe cytazo.SegmentInfo* CastSegmentInfoViewToSegmentInfo(Core.SegmentInfoView* value)
    {
        return (cytazo.SegmentInfo*)value;
    }

    internal static unsafe cytazo.SegmentInfo* CastSegmentInfoViewBToSegmentInfo(Core.SegmentInfoViewB* value)
    {
        return (cytazo.SegmentInfo*)value;
    }

    internal static unsafe void* CastSegmentInfoViewBToVoid(Core.SegmentInfoViewB* value)
    {
        return (void*)value;
    }

    internal static unsafe void ThrowIfNull(
        sbyte* condition,
        sbyte* message)
    {
        // Only a null condition throws. The message is read as a null-terminated byte string into
        // the exception text.
        if (condition == null)
        {
            throw new System.ArgumentException(new string(message));
        }
    }

    internal static unsafe Core.DirectServiceStrategy* InitDirectServiceStrategy(
        Core.DirectServiceStrategy* strategy,
        Core.IServiceLocator* pLocator)
    {
        AttachServiceLocator((Core.ServiceLocatorRef*)strategy, attachReference, pLocator);

        return strategy;
    }

    internal static unsafe sbyte* CopyBytes(
        sbyte* s,
        sbyte* p,
        ulong n)
    {
        // Same as MoveMemory: a byte count, overlap allowed, and s returned.
        memmove(s, p, n);

        return s;
    }

    internal static unsafe int CheckFeaturePermission(
        Enterprise.AI.Interop.CytazoPermissionChecker* checker,
        uint featureId,
        uint subFeatureId)
    {
        // Every feature and sub-feature returns 0, which PELNELIX_SUCCEEDED treats as success.
        return 0;
    }

    internal static unsafe cytazo.requirements.IPermissionsChecker* IdentityPermissionsChecker(cytazo.requirements.IPermissionsChecker* checker)
    {
        return checker;
    }

    internal static unsafe pelnelix.sensitive_data.Ciphertext* DisposeCiphertext(pelnelix.sensitive_data.Ciphertext* ciphertext)
    {
        // The ciphertext is viewed as a NativeBlock52 and its buffer goes to WipeSequenceBuffer.
        // DestroyCiphertext passes the same view to DestroyByteSequence.
        WipeSequenceBuffer(((Core.types.NativeBlock52*)ciphertext));

        return ciphertext;
    }

    internal static unsafe pelnelix.sensitive_data.Ciphertext* AssignCiphertext(
        pelnelix.sensitive_data.Ciphertext* ciphertext,
        pelnelix.sensitive_data.Ciphertext* other)
    {
        // Both ciphertexts are viewed as SequenceBase, and AssignByteSequence does the copy.
        // ciphertext is returned for chaining.
        AssignByteSequence((Core.types.SequenceBase*)ciphertext, (Core.types.SequenceBase*)other);

        return ciphertext;
    }

    internal static unsafe void DestroyCiphertext(pelnelix.sensitive_data.Ciphertext* ciphertext)
    {
        DestroyByteSequence(((Core.types.NativeBlock52*)ciphertext));
    }

    internal static unsafe cytazo.ICytazoComponentsValidator* ReadValidator(Core.ComponentsValidatorHandle* holder)
    {
        // Each Read method here returns the handle's first field as its interface pointer without
        // changing it.
        return *((cytazo.ICytazoComponentsValidator**)holder);
    }

    internal static unsafe crypto.openssl_verifier.IValidator* ReadOpenSslValidator(Core.OpenSslValidatorHandle* holder)
    {
        return *((crypto.openssl_verifier.IValidator**)holder);
    }

    internal static unsafe app_core.facade.IServiceManager* ReadServiceManager(Core.ServiceManagerHandle* holder)
    {
        return *((app_core.facade.IServiceManager**)holder);
    }

    internal static unsafe cytazo.IDiscoveryEventSubscription* ReadDiscoverySubscription(Core.DiscoverySubscriptionHandle* holder)
    {
        return *((cytazo.IDiscoveryEventSubscription**)holder);
    }

    internal static unsafe cytazo.IDiscoveryEventSubscription** SlotDiscoverySubscription(Core.DiscoverySubscriptionHandle* holder)
    {
        return (cytazo.IDiscoveryEventSubscription**)holder;
    }

    internal static unsafe Core.DiscoverySubscriptionHandle* ClearDiscoverySubscription(Core.DiscoverySubscriptionHandle* holder)
    {
        *((cytazo.IDiscoveryEventSubscription**)holder) = null;

        return holder;
    }

    internal static unsafe cytazo.ICytazoStatusProvider* ReadStatusProvider(Core.StatusProviderHandle* holder)
    {
        return *((cytazo.ICytazoStatusProvider**)holder);
    }

    internal static unsafe cytazo.ICytazoStatusProvider** SlotStatusProvider(Core.StatusProviderHandle* holder)
    {
        return (cytazo.ICytazoStatusProvider**)holder;
    }

    internal static unsafe Core.StatusProviderHandle* ClearStatusProvider(Core.StatusProviderHandle* holder)
    {
        *((cytazo.ICytazoStatusProvider**)holder) = null;

        return holder;
    }

    internal static unsafe uint ReturnZeroTextEncoderA(Core.TextEncoder* rv)
    {
        // Each ReturnZero method always returns 0, and rv is not read.
        return 0;
    }

    internal static unsafe uint ReturnZeroTextEncoderB(Core.TextEncoder* rv)
    {
        return 0;
    }

    internal static unsafe uint ReturnZeroPathResolverA(Core.PathResolver* rv)
    {
        return 0;
    }

    internal static unsafe uint ReturnZeroPathResolverB(Core.PathResolver* rv)
    {
        return 0;
    }
}
