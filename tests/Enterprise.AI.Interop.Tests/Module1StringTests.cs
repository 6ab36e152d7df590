/*
 * Tests Module1's string helpers on two native layouts read through Field: CharBuffer for UTF-16
 * text and Container for narrow bytes, each a data pointer, a length and a capacity. They cover
 * assigning from and converting to managed strings, copying, appending from the string's own data
 * and moving. They also cover UTF-8 decoding and encoding, width padding, and turning a negative
 * code into a PelnelixException.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using Core.types;
using Enterprise.Common.Interop;
using Xunit;

public class Module1StringTests
{
    /// <summary>
    /// Reads the index-th eight-byte field: 0 is the data pointer, 1 the length, 2 the capacity.
    /// </summary>
    private static unsafe ulong Field(void* str, int index) => ((ulong*)str)[index];

    /// <summary>
    /// Decodes exactly length bytes as Latin-1, whatever follows them.
    /// </summary>
    private static unsafe string Narrow(Container* str) =>
        Encoding.Latin1.GetString((byte*)*(sbyte**)str, (int)Field(str, 1));

    [Fact]
    public unsafe void WideStringIsAssignedCopiedAppendedAndEmptiedOnDestroy()
    {
        var source = default(CharBuffer);
        var copy = default(CharBuffer);
        Module1.AssignFromManagedString("héllo", &source);
        Module1.AssignCharBufferThenReturn(&copy, &source);
        // Assigning the copy to itself must leave "héllo" in place.
        Module1.AssignCharBufferThenReturn(&copy, &copy);
        fixed (char* tail = " world")
        {
            // Appends the characters from tail up to tail + 6.
            Module1.WriteChars(&copy, tail, tail + 6);
        }

        Assert.Equal("héllo", Module1.ToManagedString(&source));
        Assert.Equal("héllo world", Module1.ToManagedString(&copy));
        // Length and capacity are both 11, five characters plus six.
        Assert.Equal((11ul, 11ul), (Field(&copy, 1), Field(&copy, 2)));

        Module1.DestroyStringValue(&source);
        Module1.DestroyStringValue(&copy);
        Assert.Equal(string.Empty, Module1.ToManagedString(&copy));
        // After destroy all three fields are zero.
        Assert.Equal((0ul, 0ul, 0ul), (Field(&copy, 0), Field(&copy, 1), Field(&copy, 2)));
    }

    [Fact]
    public unsafe void NarrowStringTakesTextFromItsOwnDataAndAppendsItselfDoublingTheCapacity()
    {
        var str = default(Container);
        Module1.CopyManagedStringToAnsi("abcdef", &str);
        // The source range lies inside the string's own buffer, the bytes "cd", and the result is
        // exactly "cd".
        Module1.AppendCharsFromPointer(&str, *(sbyte**)&str + 2, 2);
        Assert.Equal("cd", Narrow(&str));

        Module1.ConcatStrings(&str, &str);
        // Four bytes fit in the existing capacity of 6, so it stays 6.
        Assert.Equal(("cdcd", 6ul), (Narrow(&str), Field(&str, 2)));
        Module1.ConcatStrings(&str, &str);
        // Eight bytes exceed 6, so the capacity doubles to 12, and a terminator follows the text
        // at index 8.
        Assert.Equal(("cdcdcdcd", 12ul), (Narrow(&str), Field(&str, 2)));
        Assert.Equal(0, (*(sbyte**)&str)[8]);

        Module1.ResetString(&str);
        Assert.True(*(sbyte**)&str == null);
    }

    [Fact]
    public unsafe void NullManagedStringBecomesAnEmptyTerminatedNarrowString()
    {
        var str = default(Container);
        Module1.CopyManagedStringToAnsi(null, &str);
        Assert.Equal(0ul, Field(&str, 1));
        // The data pointer is not null: it points at a single zero byte.
        Assert.Equal(0, **(sbyte**)&str);
        Module1.ResetString(&str);
    }

    [Fact]
    public unsafe void NonAsciiManagedStringKeepsEveryAnsiByte()
    {
        var str = default(Container);
        Module1.CopyManagedStringToAnsi("héllo wörld", &str);
        // Reading the bytes back as ANSI text yields the same string.
        Assert.Equal("héllo wörld", Marshal.PtrToStringAnsi((IntPtr)(*(sbyte**)&str), (int)Field(&str, 1)));
        Module1.ResetString(&str);
    }

    [Theory]
    [InlineData(new byte[] { 0x41 }, "A", 1)]
    [InlineData(new byte[] { 0xC3, 0xA9 }, "é", 2)]
    [InlineData(new byte[] { 0xE2, 0x82, 0xAC }, "€", 3)]
    [InlineData(new byte[] { 0xF0, 0x9F, 0x98, 0x80 }, "😀", 4)]
    [InlineData(new byte[] { 0xFF, 0x41 }, "\uFFFD", 1)]
    [InlineData(new byte[] { 0xE2, 0x82 }, "\uFFFD", 2)]
    public unsafe void Utf8SequenceIsDecodedOverTheStringGrowingItWhenNeeded(byte[] utf8, string decoded, int consumed)
    {
        var str = default(CharBuffer);
        Module1.AssignFromManagedString("ab", &str);
        // A zero byte follows the input, so a truncated sequence ends at that terminator.
        var bytes = new byte[utf8.Length + 1];
        utf8.CopyTo(bytes, 0);
        fixed (byte* start = bytes)
        {
            var input = (sbyte*)start;
            // Decoding writes from index 1 of "ab", replacing 'b', returns the UTF-16 characters
            // written and moves input past the bytes consumed. For example, F0 9F 98 80 consumes 4
            // bytes and writes a surrogate pair, 2 characters, for length 3. FF consumes 1 byte
            // and writes U+FFFD.
            Assert.Equal(decoded.Length, Module1.WriteBytesTo(&input, &str, 1));
            Assert.Equal(consumed, (int)(input - (sbyte*)start));
        }

        // The string ends where the decoded text ends.
        Assert.Equal("a" + decoded, Module1.ToManagedString(&str));
        Assert.Equal((ulong)(1 + decoded.Length), Field(&str, 1));
        Module1.DestroyStringValue(&str);
    }

    [Theory]
    [InlineData(0x41u, new byte[] { 0x41 })]
    [InlineData(0xE9u, new byte[] { 0xC3, 0xA9 })]
    [InlineData(0x20ACu, new byte[] { 0xE2, 0x82, 0xAC })]
    [InlineData(0xD800u, new byte[] { 0xED, 0xA0, 0x80 })]
    [InlineData(0x10FFFFu, new byte[] { 0xF4, 0x8F, 0xBF, 0xBF })]
    [InlineData(0x110000u, new byte[] { 0x3F })]
    public unsafe void CodePointIsEncodedAsUtf8AndOutOfRangeBecomesQuestionMark(uint codePoint, byte[] expected)
    {
        var output = stackalloc byte[4];
        // The return is the byte count: U+D800 still takes three bytes, while 0x110000, past
        // U+10FFFF, becomes the single byte '?'.
        var size = Module1.WriteCodePointUtf8(codePoint, (sbyte*)output);
        Assert.Equal(expected, new ReadOnlySpan<byte>(output, (int)size).ToArray());
    }

    [Theory]
    [InlineData(5, "ab", "   ab")]
    [InlineData(2, "abc", "abc")]
    [InlineData(-4, "ab", "ab")]
    [InlineData(3, "é", "  é")]
    public unsafe void NarrowTextIsRightAlignedToTheWidthAsLatin1(int width, string text, string expected)
    {
        var str = default(CharBuffer);
        // The first int of the options is the width.
        var options = default(Core.stream.format_options_t);
        *(int*)&options = width;
        var bytes = Encoding.Latin1.GetBytes(text + "\0");
        fixed (byte* input = bytes)
        {
            // Shorter text gets leading spaces up to the width; a smaller or negative width adds
            // none. "é" is one Latin-1 byte, so width 3 gives two spaces. The return is the
            // written length.
            Assert.Equal((ulong)expected.Length, Module1.WriteWithOptions(&str, &options, (sbyte*)input));
        }

        Assert.Equal(expected, Module1.ToManagedString(&str));
        Module1.DestroyStringValue(&str);
    }

    [Fact]
    public unsafe void MoveAssignTakesTheSourceDataAndLeavesTheSourceEmpty()
    {
        var wideTarget = default(CharBuffer);
        var wideSource = default(CharBuffer);
        Module1.AssignFromManagedString("old", &wideTarget);
        Module1.AssignFromManagedString("new", &wideSource);
        Module1.MoveAssignCharBuffer(&wideTarget, &wideSource);
        // Moving a string into itself must keep its text.
        Module1.MoveAssignCharBuffer(&wideTarget, &wideTarget);
        Assert.Equal("new", Module1.ToManagedString(&wideTarget));
        // The moved-from buffer has all three fields zero.
        Assert.Equal((0ul, 0ul, 0ul), (Field(&wideSource, 0), Field(&wideSource, 1), Field(&wideSource, 2)));

        var narrowTarget = default(Container);
        var narrowSource = default(Container);
        Module1.CopyManagedStringToAnsi("old", &narrowTarget);
        Module1.CopyManagedStringToAnsi("fresh", &narrowSource);
        Module1.MoveString(&narrowTarget, &narrowSource);
        Module1.MoveString(&narrowTarget, &narrowTarget);
        Assert.Equal("fresh", Narrow(&narrowTarget));
        Assert.Equal((0ul, 0ul, 0ul), (Field(&narrowSource, 0), Field(&narrowSource, 1), Field(&narrowSource, 2)));

        Module1.DestroyStringValue(&wideTarget);
        Module1.ResetString(&narrowTarget);
    }

    [Theory]
    [InlineData(-1)]
    [InlineData(int.MinValue)]
    [InlineData(unchecked((int)0x80070005))]
    public unsafe void NegativeCodeThrowsWithTheMessageAndTheCode(int code)
    {
        var str = default(Container);
        Module1.CopyManagedStringToAnsi("open failed", &str);
        // The same container, seen as a NarrowString for the second overload.
        var narrow = (NarrowString*)&str;
        fixed (byte* bytes = "write failed\0"u8)
        {
            var message = (sbyte*)bytes;
            var fromPointer = Assert.Throws<PelnelixException>(
                () => Module1.check_succeeded_pelnelix(code, message));
            Assert.Equal(("write failed", code), (fromPointer.Message, fromPointer.HResult));
        }

        var fromString = Assert.Throws<PelnelixException>(
            () => Module1.check_succeeded_pelnelix(code, narrow));
        // The NarrowString overload takes its message from the string's text.
        Assert.Equal(("open failed", code), (fromString.Message, fromString.HResult));
        Module1.ResetString(&str);
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    [InlineData(int.MaxValue)]
    public unsafe void ZeroOrPositiveCodeDoesNotThrow(int code)
    {
        var message = default(Container);
        // Zero and above do not throw, even with a null message or an empty string.
        Module1.check_succeeded_pelnelix(code, (sbyte*)null);
        Module1.check_succeeded_pelnelix(code, (NarrowString*)&message);
    }
}
