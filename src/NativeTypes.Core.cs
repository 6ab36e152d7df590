/*
 * Declares the native types that the rest of the program handles only through pointers. Each is a
 * sequential struct marked NativeCppClass whose only field is one private long and which has no
 * members to read it. Module1 and the wrapper classes cast pointers to the types they use into
 * arrays of ulong or pointers and read fields by offset. The declared Size matters only where C#
 * itself uses a size: sizeof, T* arithmetic, stackalloc and fields held by value. Most types are 8
 * bytes; Container and CharBuffer are 48, NativeBlock52 is 32 and ServiceRegistry.Service is 16.
 * Several types reuse names from System, so inside these namespaces a plain name binds to the
 * declaration here first.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Core
{
    /// <summary>
    /// NativeCppClass, from System.Runtime.CompilerServices, marks the struct as an unmanaged
    /// native type. LayoutKind.Sequential with Size = 8 makes sizeof report exactly 8 bytes, which
    /// is all the single long takes, so no padding is added. Every declaration below repeats this
    /// pair, and only the Size value varies.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct abi_v1_allocator
    {
        /// <summary>
        /// The field is private and the struct declares no members, so nothing in C# reads it by
        /// name. Its contents are reached only by casting a pointer to the struct, as Module1 does
        /// with SequenceBase and VectorData.
        /// </summary>
        private long m_data;
    }

    /// <summary>
    /// afs, aft, afu, afv, afw and afy have the same layout but are separate types. A pointer to
    /// one becomes a pointer to another only through an explicit cast, and C# performs that cast
    /// without any check of what the memory holds.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct afs
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct aft
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct afu
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct afv
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct afw
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct afy
    {
        private long m_data;
    }

    /// <summary>
    /// ProtocolVersionValueB is its own type, distinct from ProtocolVersionValue further down in
    /// this namespace despite the shared layout. A ProtocolVersionValueB* cannot be passed where a
    /// ProtocolVersionValue* is expected without an explicit pointer cast.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ProtocolVersionValueB
    {
        private long m_data;
    }

    /// <summary>
    /// UpdaterLevelValueB and UpdaterLevelValue, declared later, have the same layout but are
    /// distinct types; converting a pointer between them needs an explicit cast.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct UpdaterLevelValueB
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ProtectionLevelValue
    {
        private long m_data;
    }

    /// <summary>
    /// LicenseFormatValueB and LicenseFormatValue are likewise two unrelated types with one layout,
    /// so neither pointer converts to the other implicitly.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct LicenseFormatValueB
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct aja
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ale
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct DevicePlatformValue
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct AllocBlock
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct AllocGrant
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct KeyAdditionalInfoSchemeValue
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct alr
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct SaasTierValue
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct alv
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct alw
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct amx
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct amy
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ana
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct anb
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ane
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct anf
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct anh
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ani
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct KeyMaterialPtr
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct attach_ref_t
    {
        private long m_data;
    }

    /// <summary>
    /// This struct and the others here whose names end in Exception do not derive from
    /// System.Exception, since structs cannot. C# therefore cannot throw them or name them in a
    /// catch clause; they are handled only as data behind pointers.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct BadQueryInterfaceException
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct BufferPool
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct CertificateStore
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ChannelOptions
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct CheckFailedException
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct CheckResultFailedException
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct CipherContext
    {
        private long m_data;
    }

    /// <summary>
    /// Public because NativeTaskWrapper.Reset is public and takes a ClientHandle*. C# requires a
    /// pointer parameter's pointee to be at least as accessible as the method, so making this
    /// internal would stop that signature from compiling.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ClientHandle
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ColorMap
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ConnectionState
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ContentTypeHolder
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct CountFlag4
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct CreateInstanceException
    {
        private long m_data;
    }

    /// <summary>
    /// Core.CriticalSection is a different type from Core.windows.CriticalSection at the end of the
    /// file. Code in namespace Core gets this one, and code in Core.windows gets the other one.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct CriticalSection
    {
        private long m_data;

        /// <summary>
        /// A nested type adds no instance field to its outer struct, so CriticalSection stays 8
        /// bytes. ScopeLocker has its own 8 bytes and is named Core.CriticalSection.ScopeLocker
        /// from outside.
        /// </summary>
        [NativeCppClass]
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        internal struct ScopeLocker
        {
            private long m_data;
        }
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct CurrentTimeProviderHandle
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct CursorSet
    {
        private long m_data;
    }

    /// <summary>
    /// Inside namespace Core and its nested namespaces, a plain DateTime binds to this struct
    /// before System.DateTime, because members of an enclosing namespace are searched ahead of
    /// using-imported ones. Code there that needs the framework type must write System.DateTime.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct DateTime
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct DiagnosticLog
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct DirectServiceStrategy
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct el
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct error_code_t
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ErrorTrace
    {
        private long m_data;
    }

    /// <summary>
    /// In the same way, a plain Exception inside Core or its nested namespaces means this struct.
    /// There, catch (Exception) or throw new Exception would not compile until written as
    /// System.Exception.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct Exception
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ExecCell
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct FileHandle
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct FlagHandle
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct format_iid
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ga
    {
        private long m_data;

        [NativeCppClass]
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        internal struct referenced_container
        {
            private long m_data;
        }
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct gb
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct GetInterfaceException
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct guid_t
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct GuidSource
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct CursorSetPtr
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct HandshakeState
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct HashCache
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ReferencedContainerPtrB
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ReferencedContainerPtr
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ServiceLocatorRef
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct IAllocator
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct IEnvironment
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct IEvents
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct IntegerSlotL
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct IntegerSlotS
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct IntegerSlotT
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct IntegerSlotU
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct IntegerSlotW
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct IntSlot
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct InvalidResultException
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct IObject
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct IoGate
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct IoRequest
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct IServiceLocator
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct IServiceLocatorRegistry
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct IServiceRegistry
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ITracer
    {
        private long m_data;

        /// <summary>
        /// An empty enum has int as its underlying type. With no named members, its values come
        /// only from default, which is 0, or from a cast such as (ITracer.TraceLevel)2. Nesting it
        /// in ITracer leaves ITracer at 8 bytes.
        /// </summary>
        internal enum TraceLevel
        {
        }
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct iu
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct TracerPtr
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct JobEntry
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct JobFrame
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct KeyDigest16
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct KeyMaterial
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct KeyQuad
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct KeyTypeValue
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct la
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct LicenseFormatValue
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct LicenseInfoRequesterConstructHandle
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct LicenseInfoRequesterHandle
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct LicenseInfoRequesterSlot
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct LicensingFactoryHandle
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct LogRecord
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct MediaSink
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct MemoryBlock
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct MessageEnvelope
    {
        private long m_data;
    }

    /// <summary>
    /// LicensingHandle.Reset pins the address of its own m_ptr field, casts that address to
    /// NativeHandleValue* and passes it to Module1.ResetNativeHandle together with
    /// NativeHandleReleaser and the new pointer. One NativeHandleValue therefore stands for a slot
    /// holding one pointer, and the public accessibility lets public code name the type.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeHandleValue
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativePointerSlot
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct NodeLink
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct NonceTracker
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct @object
    {
        private long m_data;

        [NativeCppClass]
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        internal struct ObjectSlot16
        {
            private long m_data;
        }
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct OnlineActivationContentHandle
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct OnlineActivationFactoryHandle
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct OnlineActivationHandle
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct PathResolver
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct PointerSlot
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ProcessInfo
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ProtocolVersionValue
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct QueueEntry
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct qw
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct RangeIndex
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct RecordLayer
    {
        private long m_data;
    }

    /// <summary>
    /// Public because the public NativeEventWrapper.Reset takes a RequestHeader*. Reset stores the
    /// new pointer first and then hands the previous one to Module1.ReleaseRequestHeader, so the
    /// field never points at a released object.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct RequestHeader
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct RequestPriorityValue
    {
        private long m_data;
    }

    /// <summary>
    /// Public for the same reason: NativeTimerWrapper.Reset takes a ResponseHeader* and sends the
    /// replaced pointer to Module1.ReleaseResponseHeader after storing the new one.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ResponseHeader
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ResultCodeException
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct RetryPolicy
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct RuntimeError
    {
        private long m_data;
    }

    /// <summary>
    /// Module1.GetItemDescriptor writes the pointer returned by GetCachedDescriptor into a caller's
    /// SerObjDescriptor* slot. Only pointers pass there, so this struct's size plays no part in
    /// that call. A null slot yields the error code instead of a write.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct SerObjDescriptor
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct SerVectorHelper
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ServiceLocatorProvider
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ServiceLocatorRegistry
    {
        private long m_data;
    }

    /// <summary>
    /// ServiceRegistry nests IidLess, Service and ServiceKeyEqual. Nesting adds none of them to its
    /// own 8 bytes; from outside they are named ServiceRegistry.Service and so on.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ServiceRegistry
    {
        private long m_data;

        [NativeCppClass]
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        internal struct IidLess
        {
            private long m_data;
        }

        /// <summary>
        /// Size = 16 makes sizeof(ServiceRegistry.Service) 16, although the single long fills only
        /// the first 8 bytes. For example, Service* p + 1 is 16 bytes past p, and stackalloc of
        /// four items reserves 64 bytes.
        /// </summary>
        [NativeCppClass]
        [StructLayout(LayoutKind.Sequential, Size = 16)]
        internal struct Service
        {
            /// <summary>
            /// This long covers bytes 0 to 7. Bytes 8 to 15 are padding reserved by Size and have
            /// no field in C#, so they are reached only through a cast pointer.
            /// </summary>
            private long m_data;
        }

        [NativeCppClass]
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        internal struct ServiceKeyEqual
        {
            private long m_data;
        }
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct SessionCache
    {
        private long m_data;
    }

    /// <summary>
    /// Public because the public NativeStreamWrapper.Reset takes a SessionToken* and passes the
    /// replaced pointer to Module1.ReleaseSessionToken.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct SessionToken
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct SigningKey
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct SocketWrapper
    {
        private long m_data;
    }

    /// <summary>
    /// Within Core and its nested namespaces, a plain StreamReader binds to this struct ahead of
    /// any using-imported System.IO.StreamReader. The framework reader then has to be fully
    /// qualified.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct StreamReader
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct StringPool
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct success_code_t
    {
        private long m_data;
    }

    /// <summary>
    /// SystemException shadows System.SystemException inside these namespaces in the same way
    /// Exception does.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct SystemException
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct TargetSlot
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct TextEncoder
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ThreadContext
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct TicketManagerHandle
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct TimeProviderValue
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct TimerHandle
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct TimeStruct
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct SegmentInfoView
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct SegmentInfoViewB
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct TracerProvider
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct UpdaterLevelValue
    {
        private long m_data;
    }

    /// <summary>
    /// Public because the public NativeStorageWrapper.Reset takes a UserProfile* and hands the
    /// replaced pointer to Module1.ReleaseUserProfile.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct UserProfile
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ComponentsValidatorHandle
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct OpenSslValidatorHandle
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ServiceManagerHandle
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct DiscoverySubscriptionHandle
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct StatusProviderHandle
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct WriteBuffer
    {
        private long m_data;
    }
}

namespace Core.detail
{
    /// <summary>
    /// Types in Core.detail are distinct from any type in Core, even where layouts match. Code in
    /// Core can name them as detail.apz, because the lookup of detail starts in Core.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct apz
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct DetailTag
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct FormatSlot16
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct FormatSlot16B
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct FormatSlot8B
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct InvalidDateTimeValue
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct jv
    {
        private long m_data;
    }

    /// <summary>
    /// polymorphic_allocator_base is a plain 8-byte struct like the rest; nothing in C# links it to
    /// the Allocator structs in Core.types.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct polymorphic_allocator_base
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct RefCounter
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct RefSlot16E
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct RefSlot8D
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct TraceBufferHolder
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct TraceFinalizer_Ignore
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct TraceLevelTester
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct TraceStream2
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct TraceStreamProxy
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct TraceSubmitter
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct VoidExceptionProcessor
    {
        private long m_data;
    }
}

namespace Core.mpl_v2
{
    /// <summary>
    /// Core.mpl_v2 holds more 8-byte types. The ones whose names end in Tag keep the same one-long
    /// layout and share no base, since structs cannot inherit.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct agi
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct agj
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct apu
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct apv
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct eh
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ei
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ek
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct em
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct es
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct fo
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct fr
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct LicenseInfoRequesterConstructTag
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct LicenseInfoRequesterTag
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct LicensingFactoryTag
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct LicensingTag
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct LocatorTag
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct OnlineActivationFactoryTag
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct PayloadTag
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct RegistryTag
    {
        private long m_data;
    }
}

namespace Core.stream
{
    /// <summary>
    /// Lowercase type names such as fill and width are legal identifiers. Inside Core.stream, a
    /// local variable named width hides the type only within its own scope, so the type then has to
    /// be qualified.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct fill
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct format_options_t
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct OutputStream
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct rn
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct width
    {
        private long m_data;
    }
}

namespace Core.stream.detail
{
    /// <summary>
    /// Core.stream.detail differs from Core.detail. Inside Core.stream, a name starting with
    /// detail. finds Core.stream.detail first, so detail.apz would not resolve there;
    /// Core.detail.apz must be written out.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct dp
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ds
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct dv
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct qe
    {
        private long m_data;
    }
}

namespace Core.types
{
    /// <summary>
    /// Core.types holds the types that Module1's vector and sequence routines cast: SequenceBase,
    /// ContainerBase, Container, Array48Data, VectorData, BufferData, RangeData and NativeBlock52.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct aic
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct aid
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct aif
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct aig
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct aih
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct aij
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ail
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct aim
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ain
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct aio
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct aip
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct aiq
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct air
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct akh
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct alc
    {
        private long m_data;
    }

    /// <summary>
    /// Allocator16 through Allocator296 each declare Size = 8, so sizeof reports 8 for every one of
    /// them; the numbers in their names do not change the layout.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct Allocator16
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct Allocator4
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct Allocator8A
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct Allocator8B
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct Allocator8C
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct Allocator8D
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct Allocator8E
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct Allocator8F
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct Allocator112
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct Allocator296
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct Allocator56
    {
        private long m_data;
    }

    /// <summary>
    /// Module1.AssignArray48 reads the memory behind an Array48Data* as three Container pointers:
    /// first, last and end. Subtracting two of them counts 48-byte Container items, not bytes,
    /// because C# divides pointer differences by sizeof(Container).
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct Array48Data
    {
        private long m_data;
    }

    /// <summary>
    /// Module1.AssignBufferData reads the memory behind a BufferData* as three byte pointers
    /// (first, last, end) and copies through AssignPlainVector. For example, if the source spans 12
    /// bytes and the target's end is 8 bytes past its first, storage is freed and reallocated at
    /// 12. A capacity of 12 or more is reused without freeing.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct BufferData
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ByteSequence
    {
        private long m_data;
    }

    /// <summary>
    /// CharBuffer also declares Size = 48, so CharBuffer* arithmetic steps 48 bytes per item, the
    /// same stride that Container uses.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 48)]
    internal struct CharBuffer
    {
        /// <summary>
        /// The long covers only bytes 0 to 7 of the 48; the other 40 bytes are reserved by Size and
        /// have no field in C#.
        /// </summary>
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ByteDataView
    {
        private long m_data;
    }

    /// <summary>
    /// Size = 48 is what makes Module1.AssignArray48 consistent: it allocates count * 48 bytes, and
    /// target[0] + count on a Container* then lands exactly at the end. For count 3, 144 bytes are
    /// allocated and the end pointer sits 144 bytes past first. Changing Size would break that
    /// match.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 48)]
    internal struct Container
    {
        /// <summary>
        /// AssignArray48 clears all 48 bytes of each new item before CopyContainerRange fills it,
        /// so every target item starts as a null, 0, 0 string and not as leftover bytes.
        /// </summary>
        private long m_data;
    }

    /// <summary>
    /// Module1.AssignContainerBase reads a char pointer at offset 0 and a length at offset 8. A
    /// null pointer counts as length 0 and sends a pointer to a local zero char, so AssignChars
    /// never receives null. Assigning an object to itself returns at once.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ContainerBase
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct fv
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct hy
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct iv
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct iw
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct jb
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct NativeBlock04
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct NativeBlock07
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct NativeBlock08
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct NativeBlock12
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct NativeBlock15
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct NativeBlock15View
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct NativeBlock24
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct NativeBlock24View
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct NativeBlock25
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct NativeBlock28
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct NativeBlock28View
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct NativeBlock29
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct NativeBlock30
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct NativeBlock30View
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct NativeBlock32
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct NativeBlock33
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct NativeBlock38
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct NativeBlock41
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct NativeBlock43
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct NativeBlock46
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct NativeBlock47
    {
        private long m_data;
    }

    /// <summary>
    /// Size = 32 gives NativeBlock52 a sizeof of 32. DestroySequenceBuffer uses the first 24 bytes
    /// as data pointer, length and capacity, then nulls the pointer and zeroes both counts, so a
    /// second call frees nothing.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal struct NativeBlock52
    {
        /// <summary>
        /// WipeSequenceBuffer zeroes the full capacity read at offset 16, not just the length,
        /// before freeing. With capacity 64 and length 10, all 64 bytes are cleared.
        /// </summary>
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct NativeBlock54
    {
        private long m_data;
    }

    /// <summary>
    /// Module1.AssignRangeData copies a RangeData exactly as AssignBufferData does: three byte
    /// pointers passed to AssignPlainVector, with byte-for-byte copying because its items own
    /// nothing.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct RangeData
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct CharBufferView
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct sc
    {
        private long m_data;
    }

    /// <summary>
    /// Module1.AssignSequenceBase reads the data pointer at offset 0, the length at 8 and the
    /// capacity at 16. For a source of length 10 into a target of capacity 4, the target is reset
    /// to null, 0, 0, its old 4 bytes are freed, 10 bytes are allocated, and length and capacity
    /// both become 10.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct SequenceBase
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct WideCharView
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct NarrowCharView
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct td
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct tg
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct Ticket
    {
        private long m_data;
    }

    /// <summary>
    /// variant_t nests init_variant_visitor and valtype_t; neither adds to its 8 bytes. valtype_t,
    /// like ITracer.TraceLevel, is an empty int-based enum whose values come only from casts or
    /// default.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct variant_t
    {
        private long m_data;

        [NativeCppClass]
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        internal struct init_variant_visitor
        {
            private long m_data;
        }

        internal enum valtype_t
        {
        }
    }

    /// <summary>
    /// Module1.AssignVectorData copies a VectorData through AssignPlainVector as well. The target
    /// keeps its storage when that storage already holds the source's byte count, and the last
    /// pointer is then set to first plus that count.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct VectorData
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct Allocator4B
    {
        private long m_data;
    }
}

namespace Core.vector_detail
{
    /// <summary>
    /// Core.vector_detail types keep the same 8-byte, one-long layout and are reached from outside
    /// as Core.vector_detail.VectorBlock01 and so on.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct inserter_default_1_t
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct VectorBlock01
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct VectorBlock05
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct VectorBlock06
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct VectorBlock07
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct VectorBlock08
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct VectorBlock09
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct VectorBlock11
    {
        private long m_data;
    }
}

namespace Core.windows
{
    /// <summary>
    /// A file with both using Core and using Core.windows that writes a plain CriticalSection gets
    /// an ambiguity error. Such code must qualify the name as Core.CriticalSection or
    /// Core.windows.CriticalSection.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct CriticalSection
    {
        private long m_data;
    }
}
