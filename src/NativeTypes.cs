/*
 * Declares native class types in the global namespace, each tagged with NativeCppClass and given a
 * sequential layout with an explicit byte size. Every struct holds one private long, so the
 * declared Size sets its footprint. Size 8 matches the field exactly, while FileInfo and ListNode
 * declare larger sizes and get the extra bytes as padding. A long is blittable and no struct holds
 * a reference, so instances can be pinned, pointed to and passed to native code as raw memory. C#
 * code cannot read the contents directly, because the field is private and no member exposes it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// NativeCppClass marks the struct as a native C++ class for the runtime. The sequential layout
/// with Size = 8 fixes the struct at the width of m_data, so no padding is added.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct _app_info_t
{
    /// <summary>
    /// This field gives the struct its bytes. A new or default instance starts zero-filled, like
    /// any value type.
    /// </summary>
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct _RTL_CRITICAL_SECTION
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AllocatorHolder
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ByteCounter
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ComparatorHolder
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ComponentByte
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ConstNodeIterator
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CursorSetRef
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct datetime_t
{
    private long m_data;
}

/// <summary>
/// Size = 216 reserves 216 bytes, while m_data covers only the first 8. For example, an array of 10
/// FileInfo values spans 2160 bytes, and each assignment copies all 216 bytes, not just the field.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 216)]
internal struct FileInfo
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct FileInfoVectorHelper
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct FileInfoVectorRef
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct FirstSharedState
{
    private long m_data;
}

/// <summary>
/// This struct takes 8 bytes like its neighbours, a width fixed both by the long field and by Size
/// = 8.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct FlagByte
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ImageTile
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IntegralTag
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IntHolder
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IteratorTag
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IUpdateEvents
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct JobIndex
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct JobTicket
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct KeyBlock
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct KeyCache
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct KeyFrame
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct KeyGate
{
    private long m_data;
}

/// <summary>
/// Size = 40 gives five 8-byte slots, and m_data fills only the first. The other 32 bytes exist
/// only through the declared size but are still part of every copy.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct ListNode
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ListValue
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct LocatorConsumer
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct LocatorPtr
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ManagedTracerPtr
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct MappingCell
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct MappingSlot
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct MemoryBlock24E
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct MetricSample
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NarrowString
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeAllocator
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeBlock02
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeBlock06
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeBlock13
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeBlock14
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeBlock31
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeBlock45
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeBlock50
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeBlock55
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeBlockBase
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NodeAllocator
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NodeDeque
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NodeIterator
{
    private long m_data;
}

/// <summary>
/// C# still copies this struct on every assignment or by-value pass. The struct has no way to
/// forbid that and declares no copy logic.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NonCopyable
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NullHelper
{
    private long m_data;
}

/// <summary>
/// The struct has no Dispose, finalizer or other member. Copies are independent duplicates of its 8
/// bytes, and nothing runs when one goes out of scope.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct OwnedHandle
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct PayloadBlock
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct PayloadBlockPtr
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct PointerLess
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ProgressTracker
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct QueryPlan
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ReadBuffer
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct SchemaField
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct SecondSharedState
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ServiceRegistryPtr
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct TracerDeleter
{
    private long m_data;
}

/// <summary>
/// This type is declared in the global namespace, not in std, and has the same 8-byte layout as its
/// neighbours.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct type_info
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct UintCursor
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct UpdateInfo
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ValueCache
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct VectorBlock10
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct VectorStorage
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct VideoFrame
{
    private long m_data;
}

/// <summary>
/// The types from here to the end of the file keep the same 8-byte, single-field layout. No struct
/// in this file embeds another, so no type's size depends on any other type.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AllocatorBase
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ParserState
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct SchemaFieldBase
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct SharedStateBase
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct StringBase
{
    private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct WindowsCell02
{
    private long m_data;
}
