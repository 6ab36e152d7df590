/*
 * Declares native class types for the cytazo and cytazo.requirements namespaces. Each is an 8-byte
 * sequential struct around one private long, which other code can hold or pass but cannot inspect.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace cytazo
{
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ICytazoComponentsValidator
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ICytazoStatusEvent
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ICytazoStatusProvider
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct IDiscoveryEvent
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct IDiscoveryEventSubscription
    {
        private long m_data;
    }

    /// <summary>
    /// This struct is 8 bytes like the interface-named types beside it. Nothing in the layout tells
    /// the two kinds apart.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct SegmentInfo
    {
        private long m_data;
    }
}

namespace cytazo.requirements
{
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct IPermissionsChecker
    {
        private long m_data;
    }
}
