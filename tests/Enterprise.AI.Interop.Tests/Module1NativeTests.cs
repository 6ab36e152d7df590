/*
 * Drives Module1's native helpers directly on raw memory. The tests cover growing and shrinking a
 * vector of 216-byte items, moving and deep-copying buffers, and clearing a node tree. They also
 * route trace text to a managed tracer and check critical sections, activation result mapping and
 * interface queries. Native structs are built by hand as arrays of pointers or ulongs, mostly
 * data, length and capacity, and read back the same way. Where a test frees memory itself, memory
 * from Module1.AllocateMemory goes back through Module1.FreeMemory with its size, and NativeMemory
 * blocks through NativeMemory.Free.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Enterprise.Common.Interop.Interfaces;
using Enterprise.Pelnelix.Interfaces;
using Enterprise.Pelnelix.Interfaces.Licensing;
using Xunit;

public class Module1NativeTests
{
    /// <summary>
    /// Size of one item in the vectors below; consecutive item addresses differ by this many bytes.
    /// </summary>
    private const int FileInfoSize = 216;

    [Fact]
    public unsafe void FileInfoVectorResizeRejectsNullKeepsOldItemsAndZeroesNewOnes()
    {
        // A null vector gives this negative code from both resize entry points.
        Assert.Equal(-2147483578, Module1.ResizeSerVector(null, null, 1u));
        Assert.Equal(-2147483578, Module1.ResizeSerVectorAlt(null, 1u));

        // Three zeroed pointers: first item, end of the items, end of the capacity.
        var vector = (byte**)NativeMemory.AllocZeroed(24);
        // Resizing from empty to two items allocates storage for them.
        Assert.Equal(0, Module1.ResizeSerVector(null, vector, 2u));
        NativeMemory.Fill(Item(vector, 0), FileInfoSize, 0x11);
        NativeMemory.Fill(Item(vector, 1), FileInfoSize, 0x22);

        Assert.Equal(0, Module1.ResizeSerVectorAlt(vector, 5u)); // past the capacity: new storage
        // The old items are copied into the new storage and the three added ones are zeroed.
        Assert.True(IsFilled(Item(vector, 0), 0x11) && IsFilled(Item(vector, 1), 0x22));
        Assert.True(IsFilled(Item(vector, 2), 0) && IsFilled(Item(vector, 4), 0));

        Assert.Equal(0, Module1.ResizeSerVector(null, vector, 1u)); // shrinks in place
        // After shrinking to one item, the items end 216 bytes after the start while the capacity
        // end stays at 5 × 216 = 1080 bytes.
        Assert.Equal(FileInfoSize, vector[1] - vector[0]);
        Assert.Equal(5 * FileInfoSize, vector[2] - vector[0]);

        Assert.Equal(0, Module1.ResizeSerVector(null, vector, 2u)); // within the capacity: the old item 1 is zeroed
        Assert.True(IsFilled(Item(vector, 0), 0x11) && IsFilled(Item(vector, 1), 0));

        // The storage is freed with its full capacity, 5 × 216 bytes.
        Module1.FreeMemory(vector[0], 5ul * FileInfoSize);
        NativeMemory.Free(vector);
    }

    [Fact]
    public unsafe void MoveConstructVectorTakesTheStorageAndLeavesTheSourceEmpty()
    {
        // Three items give 3 × 216 bytes of storage; its three pointers are recorded before the
        // move.
        var source = (byte**)NativeMemory.AllocZeroed(24);
        Assert.Equal(0, Module1.ResizeSerVectorAlt(source, 3u));
        byte* first = source[0], last = source[1], end = source[2];
        var target = (byte**)Module1.AllocateMemory(24); // uninitialised, as a native slot is

        // The move returns the target it was given.
        Assert.True(Module1.MoveConstructVector((NativeBlock55*)target, (NativeBlock55*)source) == target);

        Assert.True(target[0] == first && target[1] == last && target[2] == end);
        // The source is left with three null pointers, so only the target refers to the storage.
        Assert.True(source[0] == null && source[1] == null && source[2] == null);
        Module1.FreeMemory(first, 3ul * FileInfoSize);
        Module1.FreeMemory(target, 24ul);
        NativeMemory.Free(source);
    }

    [Theory]
    [InlineData("", 0)]                  // empty target: gets storage of its own
    [InlineData("abc", 3)]               // too small: its storage is replaced
    [InlineData("longer old text", 16)]  // large enough: its storage (and capacity) is kept
    public unsafe void SequenceCopyIsDeepAndReleaseOrClearLeavesItEmpty(string old, int capacity)
    {
        // The source holds six bytes in capacity six; fields are data pointer, length and
        // capacity.
        var source = NewSequence("secret", 6);
        var target = NewSequence(old, capacity);

        Assert.True(Module1.AssignSequenceBuffer(target, source) == target);
        byte* data = *(byte**)target;
        Assert.True(data != *(byte**)source);
        // Length becomes 6 and capacity the larger of 6 and the old one: empty gives 6, capacity 3
        // gives 6, 16 keeps 16.
        Assert.Equal((6ul, (ulong)Math.Max(6, capacity)), (((ulong*)target)[1], ((ulong*)target)[2]));
        **(byte**)source = (byte)'X';
        // Changing the source's first byte after the copy leaves the target's text alone, so the
        // copy has bytes of its own.
        Assert.Equal("secret", Encoding.ASCII.GetString(data, 6));

        Module1.ClearSequenceBuffer(target);
        // ReleaseSequenceBuffer returns its argument; together with ClearSequenceBuffer it must
        // leave all three fields of both sequences zero.
        Assert.True(Module1.ReleaseSequenceBuffer(source, 0u) == source);
        Assert.True(IsEmpty(target) && IsEmpty(source));
        NativeMemory.Free(target);
        NativeMemory.Free(source);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public unsafe void ClearingTheNodeListFreesTheTreeAndLeavesItEmpty(bool deque)
    {
        // Nodes: left, parent, right; leaves point back at the head, whose parent is the root.
        ListNode* head = Module1.AllocateNodeArray(null, 1ul);
        // The root is made with placeholder links and set below; the head's left and right links
        // end up at the leftmost (leftLeft) and rightmost (right) nodes.
        ListNode* root = Node(head, head, head), left = Node(head, root, head);
        ListNode* leftLeft = Node(head, left, head), right = Node(head, root, head);
        SetNode(root, left, head, right);
        SetNode(left, leftLeft, root, head);
        SetNode(head, leftLeft, root, right);
        var list = (ulong*)NativeMemory.AllocZeroed(16);
        // The list is the head pointer followed by the node count, four.
        list[0] = (ulong)head;
        list[1] = 4;

        if (deque)
        {
            Module1.ClearDequeStorage((NodeDeque*)list);
        }
        else
        {
            Module1.ClearVectorStorage((VectorStorage*)list);
        }

        // Either clear function must leave the head pointer and the count zero.
        Assert.Equal((0ul, 0ul), (list[0], list[1]));
        NativeMemory.Free(list);
    }

    [Fact]
    public unsafe void TraceHeaderHandsTheTextToTheTracerOnlyWhenBothAreThere()
    {
        var tracer = new RecordingTracer();
        var root = Module1.AllocTracerGcHandle((msclr.TracerRoot*)Module1.AllocateMemory(8ul));
        // A root whose GC handle is zero.
        long noHandle = 0;
        fixed (byte* text = "started\0"u8)
        {
            // Without a GC handle, or below without a tracer behind it, nothing is traced and the
            // result is 1.
            Assert.Equal(1, Module1.TraceHeader((Core.ITracer*)&noHandle, (sbyte*)text));
            Assert.Equal(1, Module1.TraceHeader((Core.ITracer*)root, (sbyte*)text)); // no tracer set yet
            Module1.SetTracerGcHandle(root, tracer);
            // With a tracer set, a null text or a null tracer pointer gives this negative code;
            // only the last call returns 0.
            Assert.Equal(-2147467261, Module1.TraceHeader((Core.ITracer*)root, null));
            Assert.Equal(-2147467261, Module1.TraceHeader(null, (sbyte*)text));
            Assert.Equal(0, Module1.TraceHeader((Core.ITracer*)root, (sbyte*)text));
        }

        // Only the successful call reached the tracer, at Trace300, with the terminator not part
        // of the message.
        Assert.Equal((PelnelixTraceLevel.Trace300, "started"), Assert.Single(tracer.Messages));
        Module1.FreeTracerGcHandle(root);
        Module1.FreeMemory(root, 8ul);
    }

    [Fact]
    public unsafe void TraceStreamSubmitsEachMessageAtTheRoundedLevelAndEmptiesTheBuffer()
    {
        var tracer = new RecordingTracer();
        var root = Module1.SetTracerGcHandle(Module1.AllocTracerGcHandle((msclr.TracerRoot*)Module1.AllocateMemory(8ul)), tracer);
        var buffer = (Core.types.CharBuffer*)NativeMemory.AllocZeroed(48);
        var fields = (long*)NativeMemory.AllocZeroed(24); // buffer, tracer, level
        fields[1] = (long)root;
        *(int*)(fields + 2) = 701;
        // The level field holds 701, and both messages below arrive as Trace800.
        var stream = (Core.detail.TraceStream2*)fields;

        Module1.AttachTraceBuffer((Core.detail.TraceStreamProxy*)fields, (Core.detail.TraceBufferHolder*)buffer);
        Write(stream, "stale");
        // Attaching the buffer again drops the text written so far, so "stale" is never submitted.
        Module1.AttachTraceBuffer((Core.detail.TraceStreamProxy*)fields, (Core.detail.TraceBufferHolder*)buffer);
        Write(stream, "count=");
        // Appends -42 after "count=", giving "count=-42".
        Module1.WriteIndentedInt(stream, -42);
        Module1.SubmitTraceStream(null, stream);
        Write(stream, "next");
        // Each submission sends only the text written since the previous one, so the second
        // message is just "next".
        Module1.SubmitTraceStream(null, stream);

        Assert.Equal(new[] { (PelnelixTraceLevel.Trace800, "count=-42"), (PelnelixTraceLevel.Trace800, "next") }, tracer.Messages);
        // After submitting, the buffer's length is zero and its first character is the terminator.
        Assert.Equal((0ul, '\0'), (((ulong*)buffer)[1], **(char**)buffer));
        Module1.DestroyCharBuffer(buffer);
        NativeMemory.Free(buffer);
        NativeMemory.Free(fields);
        Module1.FreeTracerGcHandle(root);
        Module1.FreeMemory(root, 8ul);
    }

    [Fact]
    public unsafe void CriticalSectionIsReentrantOnItsThreadAndExclusiveAcrossThreads()
    {
        var section = (Core.windows.CriticalSection*)NativeMemory.AllocZeroed(8);
        var locker = (Core.CriticalSection.ScopeLocker*)NativeMemory.AllocZeroed(8);
        Module1.InitWindowsCriticalSection(section);
        Module1.EnterWindowsCriticalSection(section);
        Module1.InitScopeLocker(locker, (Core.CriticalSection*)section); // enters again on this thread
        var address = (IntPtr)section;
        using var entered = new ManualResetEventSlim();
        var other = new Thread(() =>
        {
            Module1.EnterWindowsCriticalSection((Core.windows.CriticalSection*)address);
            entered.Set();
            Module1.LeaveWindowsCriticalSection((Core.windows.CriticalSection*)address);
        }) { IsBackground = true };
        other.Start();

        // While this thread holds the section twice, the other thread must stay blocked.
        Assert.False(entered.Wait(100));
        Module1.ReleaseScopeLocker(locker);
        Assert.False(entered.Wait(100)); // still held once
        Module1.LeaveWindowsCriticalSection(section);
        // The second leave frees the section, and the other thread gets in.
        Assert.True(entered.Wait(5000));

        Assert.True(other.Join(5000));
        Module1.DeleteWindowsCriticalSection(section);
        NativeMemory.Free(locker);
        NativeMemory.Free(section);
    }

    [Fact]
    public unsafe void ActivationNeverSucceedsAndOnlyAnUnknownCodeIsLogged()
    {
        var logger = new RecordingLogger();
        var activationCode = (Core.types.Container*)NativeMemory.AllocZeroed(48);
        var ticket = (ulong*)NativeMemory.AllocZeroed(32);

        // With a null first argument and an empty activation code, the request fails and leaves
        // the ticket's three fields zero.
        int code = Module1.RequestActivation(null, activationCode, (Core.types.NativeBlock52*)ticket);

        Assert.True(code < 0);
        Assert.True(IsEmpty((Core.types.NativeBlock52*)ticket));
        // That failure code maps to (Normal, NotInitialized) without logging; Read takes the two
        // fields by reflection.
        Assert.Equal((LicenseOperationStatus.Normal, LicenseOperationStatusCode.NotInitialized), Read(Module1.MapResultCodeToOperationResult(code, logger)));
        Assert.Empty(logger.Messages);
        // A code the mapping does not know gives (Normal, Error) and one Error entry naming the
        // value.
        Assert.Equal((LicenseOperationStatus.Normal, LicenseOperationStatusCode.Error), Read(Module1.MapResultCodeToOperationResult(-1, logger)));
        Assert.Equal((EventSeverity.Error, "Unexpected resultCode value: -1"), Assert.Single(logger.Messages));
        NativeMemory.Free(activationCode);
        NativeMemory.Free(ticket);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public unsafe void InterfaceQueryAnswersOnlyTheIdTheObjectBeginsWith(bool eventSink)
    {
        var self = (uint*)NativeMemory.AllocZeroed(8);
        *self = 0x2A5C10E3u;
        // found starts at 1 so each call is seen to write it: self on a match, null otherwise.
        void* found = (void*)1;

        // The query compares the requested id with the object's first four bytes.
        Assert.Equal(0, Query(eventSink, self, 0x2A5C10E3u, &found));
        Assert.True(found == self);
        found = (void*)1;
        // An id one higher misses and gives this negative code.
        Assert.Equal(-2147483647, Query(eventSink, self, 0x2A5C10E4u, &found));
        Assert.True(found == null);
        NativeMemory.Free(self);
    }

    /// <summary>
    /// Passes the same arguments to either query function, with self cast to that function's helper
    /// type.
    /// </summary>
    private static unsafe int Query(bool eventSink, void* self, uint iid, void** found) => eventSink
        ? Module1.QueryInterfaceForEventSink((pelnelix_helpers.HelperBlock01*)self, iid, found)
        : Module1.QueryInterfaceAdapter((pelnelix_helpers.HelperBlock02*)self, iid, found);

    private static unsafe byte* Item(byte** vector, uint index)
    {
        void* item;
        // GetVectorItem returns 0 for an index within the size and writes the item's address.
        Assert.Equal(0, Module1.GetVectorItem(null, vector, index, &item));
        return (byte*)item;
    }

    /// <summary>
    /// True when every one of the 216 bytes equals value.
    /// </summary>
    private static unsafe bool IsFilled(byte* item, byte value) =>
        new ReadOnlySpan<byte>(item, FileInfoSize).IndexOfAnyExcept(value) < 0;

    private static unsafe Core.types.NativeBlock52* NewSequence(string text, int capacity)
    {
        // Four zeroed fields, the first three data pointer, length and capacity; capacity zero
        // leaves all of them zero.
        var fields = (ulong*)NativeMemory.AllocZeroed(32);
        if (capacity > 0)
        {
            // When the length equals the capacity, as with "abc" in 3, the data has no terminator.
            var data = (byte*)Module1.AllocateMemory((ulong)capacity);
            Encoding.ASCII.GetBytes(text, new Span<byte>(data, capacity));
            fields[0] = (ulong)data;
            fields[1] = (ulong)text.Length;
            fields[2] = (ulong)capacity;
        }
        return (Core.types.NativeBlock52*)fields;
    }

    private static unsafe bool IsEmpty(Core.types.NativeBlock52* sequence) =>
        ((ulong*)sequence)[0] == 0 && ((ulong*)sequence)[1] == 0 && ((ulong*)sequence)[2] == 0;

    private static unsafe ListNode* Node(ListNode* left, ListNode* parent, ListNode* right)
    {
        ListNode* node = Module1.AllocateNodeArray(null, 1ul);
        // The node is cleared over 40 bytes, so its fields after the three links start at zero.
        NativeMemory.Clear(node, 40);
        SetNode(node, left, parent, right);
        return node;
    }

    private static unsafe void SetNode(ListNode* node, ListNode* left, ListNode* parent, ListNode* right)
    {
        ((ListNode**)node)[0] = left;
        ((ListNode**)node)[1] = parent;
        ((ListNode**)node)[2] = right;
    }

    private static unsafe void Write(Core.detail.TraceStream2* stream, string text)
    {
        fixed (byte* bytes = Encoding.ASCII.GetBytes(text))
        {
            // The length is passed explicitly; the bytes carry no terminator.
            Module1.WriteTraceNarrow(stream, (sbyte*)bytes, (ulong)text.Length);
        }
    }

    private static (LicenseOperationStatus, LicenseOperationStatusCode) Read(LicenseOperationResult result)
    {
        // The stub result has no public getters, so its fields are read by name.
        const BindingFlags Field = BindingFlags.Instance | BindingFlags.NonPublic;
        return ((LicenseOperationStatus)typeof(LicenseOperationResult).GetField("m_status", Field).GetValue(result),
            (LicenseOperationStatusCode)typeof(LicenseOperationResult).GetField("m_code", Field).GetValue(result));
    }

    private sealed class RecordingLogger : IInteropLogger
    {
        public readonly List<(EventSeverity, string)> Messages = new List<(EventSeverity, string)>();

        public void Write(EventSeverity severity, string message) => Messages.Add((severity, message));
    }
}
