using System;
using System.Runtime.InteropServices;
using System.Text;
using Core.types;

/// <summary>
/// Strings: a CharBuffer (wide) or Container (narrow) starts with data pointer, length and
/// capacity, in chars. The data is null-terminated, capacity + 1 chars from AllocateMemory; a
/// null data pointer is the empty string.
/// </summary>
internal partial class Module1
{
    internal static unsafe ulong CharLength(char* text)
    {
        return (ulong)MemoryMarshal.CreateReadOnlySpanFromNullTerminated(text).Length;
    }

    internal static unsafe ulong WideStringLength(char* text)
    {
        return CharLength(text);
    }

    internal static unsafe void AssignChars(CharBuffer* buffer, char* text, ulong length)
    {
        // Emptied, then appended to: the append copies before it frees, so text may lie in the
        // buffer's own data.
        if (*(char**)buffer != null)
        {
            ((ulong*)buffer)[1] = 0;
        }

        AppendCharRange(buffer, text, text + length, default);
    }

    internal static unsafe void AssignWideChars(CharBuffer* buffer, char* text, ulong length)
    {
        AssignChars(buffer, text, length);
    }

    internal static unsafe void AssignChars(Container* container, sbyte* text, ulong length)
    {
        // The text is appended through a string that only views it.
        var view = default(Container);
        *(sbyte**)&view = text;
        ((ulong*)&view)[1] = length;
        ((ulong*)&view)[2] = length;

        if (*(sbyte**)container != null)
        {
            ((ulong*)container)[1] = 0;
        }

        AppendNarrowString(container, &view);
    }

    internal static unsafe void AssignCharRange(
        Container* container,
        sbyte* first,
        sbyte* last,
        std.forward_iterator_tag tag)
    {
        AssignChars(container, first, (ulong)(last - first));
    }

    internal static unsafe void AssignRangeFromIterators(
        Container* container,
        std.ConstIterator first,
        std.ConstIterator last,
        std.forward_iterator_tag tag)
    {
        AssignCharRange(container, *(sbyte**)&first, *(sbyte**)&last, tag);
    }

    internal static unsafe void DestroyCharBuffer(CharBuffer* buffer)
    {
        var data = *(char**)buffer;
        if (data != null)
        {
            FreeMemory(data, (((ulong*)buffer)[2] + 1) * 2);
        }

        ((ulong*)buffer)[0] = 0;
        ((ulong*)buffer)[1] = 0;
        ((ulong*)buffer)[2] = 0;
    }

    internal static unsafe void DestroyContainer(Container* container)
    {
        var data = *(sbyte**)container;
        if (data != null)
        {
            FreeMemory(data, ((ulong*)container)[2] + 1);
        }

        ((ulong*)container)[0] = 0;
        ((ulong*)container)[1] = 0;
        ((ulong*)container)[2] = 0;
    }

    internal static unsafe void DestroyNarrowString(Container* container)
    {
        DestroyContainer(container);
    }

    internal static unsafe void CopyWideString(CharBufferView* target, CharBufferView* source)
    {
        AssignChars((CharBuffer*)target, *(char**)source, ((ulong*)source)[1]);
    }

    internal static unsafe CharBuffer* MoveCharBuffer(CharBuffer* buffer, CharBuffer* other)
    {
        if (buffer != other)
        {
            DestroyCharBuffer(buffer);
            TakeString((ulong*)buffer, (ulong*)other);
        }

        return buffer;
    }

    internal static unsafe void MoveAssignContainer(Container* target, Container* source)
    {
        if (target != source)
        {
            DestroyContainer(target);
            TakeString((ulong*)target, (ulong*)source);
        }
    }

    /// <summary>
    /// The target takes the source's data, length and capacity; the source is left empty.
    /// </summary>
    private static unsafe void TakeString(ulong* target, ulong* source)
    {
        target[0] = source[0];
        target[1] = source[1];
        target[2] = source[2];
        source[0] = 0;
        source[1] = 0;
        source[2] = 0;
    }

    /// <summary>
    /// Appends other to result; other may be result itself.
    /// </summary>
    internal static unsafe Container* AppendNarrowString(Container* result, Container* other)
    {
        AppendItems((ulong*)result, *(sbyte**)other, ((ulong*)other)[1]);
        return result;
    }

    /// <summary>
    /// Appends count items of text to a string of items (data, length, capacity); text may lie in
    /// the string's own data. The capacity at least doubles when it grows.
    /// </summary>
    private static unsafe void AppendItems<T>(ulong* str, T* text, ulong count) where T : unmanaged
    {
        var data = (T*)str[0];
        var length = str[1];
        var capacity = str[2];
        var size = (ulong)sizeof(T);

        if (data == null || length + count > capacity)
        {
            if (length + count >= long.MaxValue / size)
            {
                ThrowLengthError();
            }

            var grown = Math.Max(length + count, capacity * 2);
            var fresh = (T*)AllocateMemory((grown + 1) * size);
            memmove(fresh, data, length * size);
            memmove(fresh + length, text, count * size);
            if (data != null)
            {
                FreeMemory(data, (capacity + 1) * size);
            }

            data = fresh;
            str[0] = (ulong)fresh;
            str[2] = grown;
        }
        else
        {
            memmove(data + length, text, count * size);
        }

        length += count;
        data[length] = default;
        str[1] = length;
    }

    internal static unsafe void AssignRepeatedChar(CharBuffer* buffer, ulong n, char ch)
    {
        fixed (char* text = new string(ch, checked((int)n)))
        {
            AssignChars(buffer, text, n);
        }
    }

    internal static unsafe void AssignRepeatedByte(Container* container, ulong n, sbyte ch)
    {
        var bytes = new sbyte[n];
        Array.Fill(bytes, ch);
        fixed (sbyte* text = bytes)
        {
            AssignChars(container, text, n);
        }
    }

    /// <summary>
    /// Appends [first, last); the range may lie in the buffer's own data.
    /// </summary>
    internal static unsafe void AppendCharRange(
        CharBuffer* buffer,
        char* first,
        char* last,
        std.forward_iterator_tag tag)
    {
        AppendItems((ulong*)buffer, first, (ulong)(last - first));
    }

    /// <summary>
    /// Each byte becomes the char of the same value (Latin-1).
    /// </summary>
    internal static unsafe ulong AppendNarrowChars(
        CharBuffer* stream,
        sbyte* str,
        ulong n,
        Core.mpl_v2.ek policy)
    {
        var chars = new char[n];
        for (var i = 0UL; i < n; i++)
        {
            chars[i] = (char)(byte)str[i];
        }

        fixed (char* text = chars)
        {
            AppendCharRange(stream, text, text + n, default);
        }

        return n;
    }

    /// <summary>
    /// Code points above 0xFFFF take a surrogate pair each; those above 0x10FFFF write nothing.
    /// </summary>
    internal static unsafe ulong AppendRepeatedCodePoint(
        CharBuffer* stream,
        ulong n,
        uint ch,
        Core.mpl_v2.ek policy)
    {
        var units = CodePointUtf16Length(ch);
        var chars = new char[n * units];
        for (var i = 0UL; i < n; i++)
        {
            if (units == 1)
            {
                chars[i] = (char)ch;
            }
            else
            {
                chars[2 * i] = (char)(0xD7C0 + (ch >> 10));
                chars[2 * i + 1] = (char)(0xDC00 | (ch & 0x3FF));
            }
        }

        fixed (char* text = chars)
        {
            AppendCharRange(stream, text, text + chars.Length, default);
        }

        return (ulong)chars.Length;
    }

    /// <summary>
    /// Shorter text is right-aligned: spaces go before it.
    /// </summary>
    internal static unsafe ulong WritePaddedNarrow(
        CharBuffer* os,
        Core.stream.format_options_t* options,
        sbyte* str)
    {
        var length = (ulong)MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)str).Length;
        var width = GetFormatWidth(options);
        var written = 0UL;
        if (width > 0 && (ulong)width > length)
        {
            written = AppendRepeatedCodePoint(os, (ulong)width - length, ' ', default);
        }

        return written + AppendNarrowChars(os, str, length, default);
    }

    internal static unsafe void StoreWideChar(uint ch, char* @out)
    {
        *@out = (char)ch;
    }

    /// <summary>
    /// An invalid or cut-off sequence gives U+FFFD and advances past its bad bytes; reading stops
    /// at the terminator. The string grows with zeros when the units do not fit in its length.
    /// </summary>
    internal static unsafe int DecodeUtf8CodePoint(sbyte** @in, CharBuffer* @out, ulong outOffset)
    {
        var bytes = (byte*)*@in;
        var available = 1;
        while (available < 4 && bytes[available] != 0)
        {
            available++;
        }

        Rune.DecodeFromUtf8(new ReadOnlySpan<byte>(bytes, available), out var rune, out var consumed);
        *@in += consumed;

        var units = rune.Utf16SequenceLength;
        var end = outOffset + (ulong)units;
        var length = ((ulong*)@out)[1];
        if (*(char**)@out == null || end > length)
        {
            AppendRepeatedCodePoint(@out, end - length, 0, default);
        }

        rune.EncodeToUtf16(new Span<char>(*(char**)@out + outOffset, units));

        return units;
    }

    /// <summary>
    /// Surrogate code points are encoded as 3 bytes, as Utf8LengthOfSource counts them; only those
    /// above 0x10FFFF give 0.
    /// </summary>
    internal static unsafe ulong EncodeUtf8CodePoint(uint ch, sbyte* dst)
    {
        var size = Utf8LengthOfCodePoint(ch);
        if (size <= 1)
        {
            if (size == 1)
            {
                *dst = (sbyte)ch;
            }

            return size;
        }

        for (var i = size - 1; i > 0; i--)
        {
            dst[i] = (sbyte)(0x80 | (ch & 0x3F));
            ch >>= 6;
        }

        // The lead byte has size one bits then a zero: 0xC0, 0xE0 or 0xF0.
        dst[0] = (sbyte)((byte)(0xFF00 >> (int)size) | ch);

        return size;
    }

    /// <summary>
    /// Copy-constructs [first, last) into the raw storage at output.
    /// </summary>
    internal static unsafe Container* CopyContainerRange(Container* first, Container* last, Container* output)
    {
        for (; first != last; first++, output++)
        {
            *output = default;
            AssignChars(output, *(sbyte**)first, ((ulong*)first)[1]);
        }

        return output;
    }

    /// <summary>
    /// Move-constructs [first, last) into the raw storage at output; the sources are left empty.
    /// </summary>
    internal static unsafe CharBuffer* MoveCharBuffers(CharBuffer* first, CharBuffer* last, CharBuffer* output)
    {
        for (; first != last; first++, output++)
        {
            TakeString((ulong*)output, (ulong*)first);
        }

        return output;
    }

    /// <summary>
    /// The range holds CharBuffers, so it steps by their size, not StringBase's.
    /// </summary>
    internal static unsafe void DestroyStringRange(StringBase* first, StringBase* last)
    {
        for (var item = (CharBuffer*)first; item < (CharBuffer*)last; item++)
        {
            DestroyCharBuffer(item);
        }
    }

    internal static unsafe string InteropConvert(long data)
    {
        return data == 0 ? string.Empty : new string((char*)data);
    }

    internal static unsafe sbyte* GetCString(NarrowString* str)
    {
        return StringData((Container*)str);
    }
}
