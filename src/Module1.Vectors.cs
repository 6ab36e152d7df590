using System;
using System.Runtime.InteropServices;

/// <summary>
/// Byte sequences (data, length, capacity), vectors (first, last, end) and the node list's
/// teardown. Storage comes from AllocateOrHeap and goes back through FreeMemory.
/// </summary>
internal partial class Module1
{
    internal static unsafe void AssignSequenceBase(Core.types.SequenceBase* target, Core.types.SequenceBase* other)
    {
        if (target == other)
        {
            return;
        }
        byte** data = (byte**)target;
        ulong* fields = (ulong*)target;
        byte* source = *(byte**)other;
        ulong length = source != null ? ((ulong*)other)[1] : 0ul;
        if (length > fields[2])
        {
            byte* old = *data;
            ulong oldCapacity = fields[2];
            *data = null;
            fields[1] = 0ul;
            fields[2] = 0ul;
            if (old != null)
            {
                FreeMemory(old, oldCapacity);
            }
            *data = (byte*)AllocateOrHeap(length);
            fields[2] = length;
        }
        if (length != 0ul)
        {
            memmove(*data, source, length);
        }
        fields[1] = length;
    }

    internal static unsafe void AssignByteSequence(Core.types.SequenceBase* target, Core.types.SequenceBase* other)
    {
        AssignSequenceBase(target, other);
    }

    /// <summary>
    /// Copy-assigns a narrow string: its contents become the other's chars.
    /// </summary>
    internal static unsafe void AssignContainerBase(Core.types.ContainerBase* target, Core.types.ContainerBase* other)
    {
        if (target == other)
        {
            return;
        }
        sbyte empty = 0;
        sbyte* chars = *(sbyte**)other;
        ulong length = chars != null ? ((ulong*)other)[1] : 0ul;
        AssignChars((Core.types.Container*)target, chars != null ? chars : &empty, length);
    }

    internal static unsafe void DestroySequenceBuffer(Core.types.NativeBlock52* sequence)
    {
        ulong* fields = (ulong*)sequence;
        void* data = *(void**)sequence;
        if (data != null)
        {
            FreeMemory(data, fields[2]);
        }
        *(void**)sequence = null;
        fields[1] = 0ul;
        fields[2] = 0ul;
    }

    internal static unsafe void DestroyByteSequence(Core.types.NativeBlock52* sequence)
    {
        DestroySequenceBuffer(sequence);
    }

    /// <summary>
    /// For sensitive data: the whole capacity is zeroed before the buffer is freed.
    /// </summary>
    internal static unsafe void WipeSequenceBuffer(Core.types.NativeBlock52* sequence)
    {
        void* data = *(void**)sequence;
        if (data != null)
        {
            NativeMemory.Clear(data, (nuint)((ulong*)sequence)[2]);
        }
        DestroySequenceBuffer(sequence);
    }

    internal static unsafe void AssignVectorData(Core.types.VectorData* target, Core.types.VectorData* other)
    {
        AssignPlainVector((byte**)target, (byte**)other);
    }

    internal static unsafe void AssignBufferData(Core.types.BufferData* target, Core.types.BufferData* other)
    {
        AssignPlainVector((byte**)target, (byte**)other);
    }

    internal static unsafe void AssignRangeData(Core.types.RangeData* target, Core.types.RangeData* other)
    {
        AssignPlainVector((byte**)target, (byte**)other);
    }

    /// <summary>
    /// Copy-assigns a vector whose items own nothing, so their bytes are copied as they are.
    /// </summary>
    private static unsafe void AssignPlainVector(byte** target, byte** other)
    {
        if (target == other)
        {
            return;
        }
        ulong bytes = (ulong)(other[1] - other[0]);
        if (bytes > (ulong)(target[2] - target[0]))
        {
            FreeVectorStorage(target);
            target[0] = (byte*)AllocateOrHeap(bytes);
            target[2] = target[0] + bytes;
        }
        if (bytes != 0ul)
        {
            memmove(target[0], other[0], bytes);
        }
        target[1] = target[0] + bytes;
    }

    /// <summary>
    /// Frees the storage and leaves the vector empty (three nulls); the items must already be
    /// destroyed.
    /// </summary>
    private static unsafe void FreeVectorStorage(byte** vector)
    {
        byte* first = vector[0];
        ulong bytes = (ulong)(vector[2] - first);
        vector[0] = null;
        vector[1] = null;
        vector[2] = null;
        if (first != null)
        {
            FreeMemory(first, bytes);
        }
    }

    /// <summary>
    /// Copy-assigns a vector of narrow strings: the old strings are destroyed and every string of
    /// the other is copied with its own data.
    /// </summary>
    internal static unsafe void AssignArray48(Core.types.Array48Data* array, Core.types.Array48Data* other)
    {
        if (array == other)
        {
            return;
        }
        Core.types.Container** target = (Core.types.Container**)array;
        Core.types.Container** source = (Core.types.Container**)other;
        ulong count = (ulong)(source[1] - source[0]);
        if (target[0] != target[1])
        {
            DestroyStringRange((StringBase*)target[0], (StringBase*)target[1]);
        }
        target[1] = target[0];
        if (count > (ulong)(target[2] - target[0]))
        {
            FreeVectorStorage((byte**)target);
            target[0] = (Core.types.Container*)AllocateOrHeap(count * 48ul);
            target[1] = target[0];
            target[2] = target[0] + count;
        }
        if (count != 0ul)
        {
            // Empty strings (null, 0, 0) to copy into.
            NativeMemory.Clear(target[0], (nuint)(count * 48ul));
            target[1] = CopyContainerRange(source[0], source[1], target[0]);
        }
    }

    internal static unsafe int* CopyUintRangeToInt(long first, long last, int* dst)
    {
        return CopyUintRangeToInt((uint*)first, (uint*)last, dst);
    }

    internal static unsafe int* CopyUintRangeToInt(uint* first, uint* last, int* dst)
    {
        return (int*)CopyRecords(first, last, (uint*)dst);
    }

    internal static unsafe void CopyFileInfoValue(FileInfo* to, FileInfo* from)
    {
        *to = *from;
    }

    internal static unsafe void CopyConstructFileInfo(FileInfo* to, FileInfo* from)
    {
        CopyFileInfoValue(to, from);
    }

    internal static unsafe void CopyFileInfoElement(FileInfo* output, FileInfo* input)
    {
        CopyFileInfoValue(output, input);
    }

    internal static unsafe void MoveFileInfoValue(FileInfo* output, FileInfo* input)
    {
        CopyFileInfoValue(output, input);
    }

    /// <summary>
    /// A FileInfo owns no memory, so there is nothing to release.
    /// </summary>
    internal static unsafe void DestroyFileInfoValue(FileInfo* fileInfo)
    {
    }

    internal static unsafe void DestroyFileInfoElements(FileInfo* first, FileInfo* last)
    {
        for (FileInfo* item = first; item < last; item++)
        {
            DestroyFileInfoValue(item);
        }
    }

    internal static unsafe FileInfo* MoveFileInfoElements(FileInfo* first, FileInfo* last, FileInfo* output)
    {
        return CopyRecords(first, last, output);
    }

    internal static unsafe FileInfo* MoveFileInfoUnchecked(FileInfo* first, FileInfo* last, FileInfo* output)
    {
        return MoveFileInfoElements(first, last, output);
    }

    internal static unsafe void InitNativeBlock(NativeBlock55* vector)
    {
        FileInfo** fields = (FileInfo**)vector;
        fields[0] = null;
        fields[1] = null;
        fields[2] = null;
    }

    /// <summary>
    /// The target frees what it held and takes the source's storage; the source is left empty.
    /// </summary>
    internal static unsafe void MoveNativeBlock(NativeBlock55* target, NativeBlock55* source)
    {
        if (target == source)
        {
            return;
        }
        FileInfo** to = (FileInfo**)target;
        FileInfo** from = (FileInfo**)source;
        DestroyFileInfoElements(to[0], to[1]);
        FreeVectorStorage((byte**)target);
        to[0] = from[0];
        to[1] = from[1];
        to[2] = from[2];
        InitNativeBlock(source);
    }

    /// <summary>
    /// Resizes to size FileInfo items; new items are zeroed. Returns 0, or E_OUTOFMEMORY when the
    /// storage cannot be had.
    /// </summary>
    internal static unsafe int ResizeVector(NativeBlock55* vector, uint size)
    {
        FileInfo** fields = (FileInfo**)vector;
        ulong count = (ulong)(fields[1] - fields[0]);
        if (size > (ulong)(fields[2] - fields[0]))
        {
            FileInfo* storage;
            try
            {
                storage = (FileInfo*)AllocateOrHeap(size * 216ul);
            }
            catch (OutOfMemoryException)
            {
                return -2147024882;
            }
            MoveFileInfoElements(fields[0], fields[1], storage);
            DestroyFileInfoElements(fields[0], fields[1]);
            FreeVectorStorage((byte**)vector);
            fields[0] = storage;
            fields[1] = storage + count;
            fields[2] = storage + size;
        }
        if (size > count)
        {
            NativeMemory.Clear(fields[0] + count, (nuint)((size - count) * 216ul));
        }
        else
        {
            DestroyFileInfoElements(fields[0] + size, fields[1]);
        }
        fields[1] = fields[0] + size;
        return 0;
    }

    internal static unsafe int GetItemAt(void* vector, uint index, void** item)
    {
        return GetVectorElementPointer((NativeBlock55*)vector, index, item);
    }

    /// <summary>
    /// Stores the FileInfo item descriptor (the one GetCachedDescriptor reads) in the slot.
    /// </summary>
    internal static unsafe int GetItemDescriptor(Core.SerObjDescriptor** descriptor)
    {
        if (descriptor == null)
        {
            return -2147483578;
        }
        *descriptor = GetCachedDescriptor();
        return 0;
    }

    internal static unsafe void CopyUpdateInfoValue(UpdateInfo* to, UpdateInfo* from)
    {
        *to = *from;
    }

    /// <summary>
    /// The nodes form a tree of 40-byte nodes (left, parent, right, colour and nil bytes, value)
    /// under a head node whose parent is the root; leaves point back at the head. Every node and
    /// then the head are freed, leaving a null head and a size of 0.
    /// </summary>
    internal static unsafe void TidyList(ListValue* list, NodeAllocator* allocator)
    {
        ListNode* head = *(ListNode**)list;
        if (head != null)
        {
            FreeSubtree(allocator, head, ((ListNode**)head)[1]);
            FreeNodeStorage(allocator, head);
        }
        *(ListNode**)list = null;
        ((ulong*)list)[1] = 0ul;
    }

    private static unsafe void FreeSubtree(NodeAllocator* allocator, ListNode* head, ListNode* node)
    {
        while (node != null && node != head)
        {
            FreeSubtree(allocator, head, ((ListNode**)node)[2]);
            ListNode* left = ((ListNode**)node)[0];
            FreeNodeStorage(allocator, node);
            node = left;
        }
    }
}
