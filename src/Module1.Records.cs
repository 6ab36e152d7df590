using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Enterprise.Pelnelix.Interfaces;
using licensing.facade.product;

/// <summary>
/// Records copied as their bytes, service-locator holders, counted containers, the trace stream
/// and a few small conversions.
/// </summary>
internal partial class Module1
{
    internal static unsafe void AssignServices(Core.ServiceRegistry.Service* @out, Core.ServiceRegistry.Service* @in)
    {
        *@out = *@in;
    }

    internal static unsafe void MergeServices(Core.ServiceRegistry.Service* dst, Core.ServiceRegistry.Service* src)
    {
        AssignServices(dst, src);
    }

    /// <summary>
    /// The scalar-deleting-destructor rule (as DeleteFileInfoArray): bit 0 of flags frees the
    /// object's block; the same pointer comes back either way.
    /// </summary>
    private static unsafe void* DeleteIfFlagged<T>(T* item, uint flags) where T : unmanaged
    {
        if ((flags & 1u) != 0u)
        {
            FreeMemory(item, (ulong)sizeof(T));
        }
        return item;
    }

    /// <summary>
    /// A Service owns nothing; bit 0 of flags frees its 16 bytes.
    /// </summary>
    internal static unsafe void* GetServiceValue(Core.ServiceRegistry.Service* service, uint flags)
    {
        return DeleteIfFlagged(service, flags);
    }

    internal static unsafe Core.ServiceRegistry.Service* CopyServiceElements(Core.ServiceRegistry.Service* first, Core.ServiceRegistry.Service* last, Core.ServiceRegistry.Service* @out)
    {
        for (; first < last; first++, @out++)
        {
            MergeServices(@out, first);
        }
        return @out;
    }

    /// <summary>
    /// Each output holder gets the same locator as its input holder.
    /// </summary>
    internal static unsafe Core.ServiceLocatorRef* CopyLocatorHolders(Core.ServiceLocatorRef* first, Core.ServiceLocatorRef* last, Core.ServiceLocatorRef* @out)
    {
        for (; first < last; first++, @out++)
        {
            AttachServiceLocatorDefault(@out, GetServiceLocator(first));
        }
        return @out;
    }

    internal static unsafe Core.ServiceLocatorRef* CopyLocatorHoldersUnchecked(Core.ServiceLocatorRef* first, Core.ServiceLocatorRef* last, Core.ServiceLocatorRef* @out)
    {
        return CopyLocatorHolders(first, last, @out);
    }

    /// <summary>
    /// Every holder in [first, last) gets in's locator.
    /// </summary>
    internal static unsafe void FillLocatorHolders(Core.ServiceLocatorRef* first, Core.ServiceLocatorRef* last, Core.ServiceLocatorRef* @in)
    {
        Core.IServiceLocator* locator = GetServiceLocator(@in);
        for (; first < last; first++)
        {
            AttachServiceLocatorDefault(first, locator);
        }
    }

    /// <summary>
    /// The holder lets go of its locator and is left null; bit 0 of flags frees its 8 bytes.
    /// </summary>
    internal static unsafe void* DestroyLocatorHolderWithFlags(Core.ServiceLocatorRef* holder, uint flags)
    {
        ReleaseServiceLocator(holder);
        return DeleteIfFlagged(holder, flags);
    }

    /// <summary>
    /// Destroys [first, last). The callers pass a range (one of them a vector's backout range),
    /// never a source and a destination.
    /// </summary>
    internal static unsafe void DestroyApplicationInfoRange(ApplicationInfo* first, ApplicationInfo* last)
    {
        for (; first < last; first++)
        {
            DestroyApplicationInfo(first);
        }
    }

    internal static unsafe void DestroyApplicationInfoRangeAlt(ApplicationInfo* first, ApplicationInfo* last)
    {
        DestroyApplicationInfoRange(first, last);
    }

    internal static unsafe ApplicationInfo* CopyApplicationInfoRecords(ApplicationInfo* first, ApplicationInfo* last, ApplicationInfo* dest)
    {
        return CopyRecords(first, last, dest);
    }

    internal static unsafe ApplicationInfo* CopyApplicationInfoRecordsAlt(ApplicationInfo* first, ApplicationInfo* last, ApplicationInfo* dest)
    {
        return CopyApplicationInfoRecords(first, last, dest);
    }

    /// <summary>
    /// An ApplicationInfo owns nothing, so there is nothing to release.
    /// </summary>
    internal static unsafe void DestroyApplicationInfo(ApplicationInfo* info)
    {
    }

    /// <summary>
    /// Destroys [first, last), as DestroyApplicationInfoRange does; a ProductInfo owns nothing, so memory is left as is.
    /// </summary>
    internal static unsafe void DestroyProductInfoRange(ProductInfo* first, ProductInfo* last)
    {
    }

    internal static unsafe ProductInfo* CopyProductInfoRecords(ProductInfo* first, ProductInfo* last, ProductInfo* dest)
    {
        return CopyRecords(first, last, dest);
    }

    /// <summary>
    /// Destroys [first, last), as DestroyApplicationInfoRange does; a PublicKeyInfo owns nothing, so memory is left as is.
    /// </summary>
    internal static unsafe void DestroyPublicKeyInfoRange(PublicKeyInfo* first, PublicKeyInfo* last)
    {
    }

    internal static unsafe PublicKeyInfo* CopyPublicKeyInfoRecords(PublicKeyInfo* first, PublicKeyInfo* last, PublicKeyInfo* dest)
    {
        return CopyRecords(first, last, dest);
    }

    internal static unsafe CompatibleApplication* CopyCompatibleApplicationRecords(CompatibleApplication* first, CompatibleApplication* last, CompatibleApplication* dest)
    {
        return CopyRecords(first, last, dest);
    }

    /// <summary>
    /// Copies records that own nothing as their bytes; returns dest's end. The ranges may overlap.
    /// </summary>
    private static unsafe T* CopyRecords<T>(T* first, T* last, T* dest) where T : unmanaged
    {
        long count = last - first;
        if (count <= 0)
        {
            return dest;
        }
        memmove(dest, first, (ulong)count * (ulong)sizeof(T));
        return dest + count;
    }

    internal static unsafe void InitNativeBlock38(Core.types.NativeBlock38* block)
    {
        *block = default;
    }

    internal static unsafe void CopyNativeBlock38(Core.types.NativeBlock38* to, Core.types.NativeBlock38* from)
    {
        *to = *from;
    }

    /// <summary>
    /// A NativeBlock38 owns nothing, so there is nothing to release.
    /// </summary>
    internal static unsafe void DestroyNativeBlock38(Core.types.NativeBlock38* block)
    {
    }

    internal static unsafe void ConstructNativeBlock38(Core.types.NativeBlock38* block, Core.types.NativeBlock38* other)
    {
        CopyNativeBlock38(block, other);
    }

    internal static unsafe void ConstructNativeBlock38(Core.types.NativeBlock38* block)
    {
        InitNativeBlock38(block);
    }

    /// <summary>
    /// The container owns nothing besides its block; bit 0 of flags frees it.
    /// </summary>
    internal static unsafe void* GetReferencedItem(Core.ga.referenced_container* container, uint flags)
    {
        return DeleteIfFlagged(container, flags);
    }

    internal static unsafe void* DestroyCursorSetWithFlags(Core.CursorSet* cursors, uint flags)
    {
        return DeleteIfFlagged(cursors, flags);
    }

    internal static unsafe void* DestroyKeyMaterialWithFlags(Core.KeyMaterial* key, uint flags)
    {
        return DeleteIfFlagged(key, flags);
    }

    /// <summary>
    /// The tracer begins with its tracer root (as a managed tracer does): a GCHandle to the
    /// IPelnelixTracer that gets the text. Returns 0 when the text was handed on, 1 when the root
    /// holds no tracer, E_POINTER for a null tracer or text.
    /// </summary>
    internal static unsafe int WriteTraceMessage(Core.ITracer* tracer, Core.ITracer.TraceLevel level, sbyte* text)
    {
        if (tracer == null || text == null)
        {
            return -2147467261;
        }
        IntPtr handle = *(IntPtr*)tracer;
        if (handle == IntPtr.Zero || GCHandle.FromIntPtr(handle).Target is not IPelnelixTracer sink)
        {
            return 1;
        }
        sink.Write(RoundTraceLevel((uint)level), Marshal.PtrToStringUTF8((IntPtr)text));
        return 0;
    }

    /// <summary>
    /// A trace stream holds the buffer it writes into, then its tracer and its level (an int).
    /// The holder begins with the buffer, which starts each message empty.
    /// </summary>
    internal static unsafe void InitTraceStream(Core.detail.TraceStream2* stream, Core.detail.TraceBufferHolder* holder)
    {
        var buffer = (Core.types.CharBuffer*)holder;
        char* data = *(char**)buffer;
        if (data != null)
        {
            ((ulong*)buffer)[1] = 0;
            *data = '\0';
        }
        *(Core.types.CharBuffer**)stream = buffer;
    }

    /// <summary>
    /// Appends the n narrow chars, right-aligned to width with spaces before them.
    /// </summary>
    internal static unsafe void WriteTraceNarrowPadded(Core.detail.TraceStream2* stream, Core.mpl_v2.ek policy, ulong width, sbyte* str, ulong n)
    {
        var buffer = *(Core.types.CharBuffer**)stream;
        if (width > n)
        {
            AppendRepeatedCodePoint(buffer, width - n, ' ', policy);
        }
        AppendNarrowChars(buffer, str, n, policy);
    }

    /// <summary>
    /// Appends the n wide chars, right-aligned to width with spaces before them.
    /// </summary>
    internal static unsafe void WriteTraceWidePadded(Core.detail.TraceStream2* stream, Core.mpl_v2.ek policy, ulong width, char* str, ulong n)
    {
        var buffer = *(Core.types.CharBuffer**)stream;
        if (width > n)
        {
            AppendRepeatedCodePoint(buffer, width - n, ' ', policy);
        }
        AppendCharRange(buffer, str, str + n, default);
    }

    /// <summary>
    /// Hands the buffer's text (as UTF-8) to the stream's tracer through WriteTraceMessage, then empties the
    /// buffer for the next message.
    /// </summary>
    internal static unsafe void FlushTraceStream(Core.detail.TraceStream2* stream)
    {
        var buffer = *(Core.types.CharBuffer**)stream;
        char* data = *(char**)buffer;
        int length = data == null ? 0 : (int)((ulong*)buffer)[1];
        byte[] text = new byte[Encoding.UTF8.GetByteCount(data, length) + 1];
        fixed (byte* bytes = text)
        {
            Encoding.UTF8.GetBytes(data, length, bytes, text.Length - 1);
            WriteTraceMessage(((Core.ITracer**)stream)[1], (Core.ITracer.TraceLevel)(*(int*)((long*)stream + 2)), (sbyte*)bytes);
        }
        if (data != null)
        {
            ((ulong*)buffer)[1] = 0;
            *data = '\0';
        }
    }

    /// <summary>
    /// Writes the value in decimal.
    /// </summary>
    internal static unsafe void WriteTraceInt(Core.detail.TraceStream2* stream, int value)
    {
        byte[] digits = Encoding.ASCII.GetBytes(value.ToString(System.Globalization.CultureInfo.InvariantCulture));
        fixed (byte* text = digits)
        {
            WriteTraceNarrowPadded(stream, default, 0ul, (sbyte*)text, (ulong)digits.Length);
        }
    }

    /// <summary>
    /// Writes the interface id (the format_iid's first uint) as 0x and eight hex digits.
    /// </summary>
    internal static unsafe Core.stream.OutputStream* WriteInterfaceId(Core.stream.OutputStream* stream, Core.format_iid* value)
    {
        byte[] digits = Encoding.ASCII.GetBytes("0x" + (*(uint*)value).ToString("X8"));
        fixed (byte* text = digits)
        {
            AppendNarrowChars(*(Core.types.CharBuffer**)stream, (sbyte*)text, (ulong)digits.Length, default);
        }
        return stream;
    }

    /// <summary>
    /// The TimeStruct is a C tm (ints: second, minute, hour, day of month, zero-based month, years
    /// since 1900). The date-time becomes its FILETIME: 100-ns ticks since 1601-01-01; parts out of
    /// range give 0, the invalid value.
    /// </summary>
    internal static unsafe void nxp(WindowsCell02* dateTime, Core.TimeStruct* time)
    {
        int* tm = (int*)time;
        int second = tm[0], minute = tm[1], hour = tm[2], day = tm[3], month = tm[4], year = tm[5] + 1900;
        if (year < 1601 || month < 0 || month > 11 || day < 1 || day > GetDaysInMonth(month, year)
            || hour < 0 || hour > 23 || minute < 0 || minute > 59 || second < 0 || second > 59)
        {
            *(long*)dateTime = 0L;
            return;
        }
        long years = year - 1601;
        long days = years * 365 + years / 4 - years / 100 + years / 400 + day - 1;
        for (int m = 0; m < month; m++)
        {
            days += GetDaysInMonth(m, year);
        }
        *(long*)dateTime = (((days * 24 + hour) * 60 + minute) * 60 + second) * 10000000L;
    }

    /// <summary>
    /// HRESULT_FROM_WIN32: 0 (and any value that is already negative as an int) is kept; otherwise
    /// the low 16 bits go under facility 7 with the failure bit, so 5 gives 0x80070005.
    /// </summary>
    internal static int HresultFromWin32(uint error)
    {
        return (int)error <= 0 ? (int)error : (int)((error & 0xFFFFu) | 0x80070000u);
    }

    /// <summary>
    /// The handle is a counted container (its first uint is the count): one reference is dropped,
    /// and the last one frees it.
    /// </summary>
    internal static unsafe void ReleaseCountedContainer(ulong handle)
    {
        var container = (Core.ga.referenced_container*)handle;
        if (Interlocked.Decrement(ref *(uint*)container) == 0u)
        {
            GetReferencedItem(container, 1u);
        }
    }

    internal static unsafe void* pch(std.ip* p)
    {
        return *(void**)p;
    }

    internal static unsafe uint ReadCountVolatile(uint* count)
    {
        return Volatile.Read(ref *count);
    }

    internal static unsafe Core.PointerSlot* AssignAllocatorSlot(Core.PointerSlot* target, Core.PointerSlot* source)
    {
        return AssignAllocatorFromSlot(target, source);
    }
}
