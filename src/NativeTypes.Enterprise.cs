/*
 * Declares fixed-size value types for native C++ classes in the interop, licensing, common and
 * update namespaces, each tagged with NativeCppClass so the runtime treats it as a native class.
 * Every struct has one private 64-bit field and a sequential layout whose Size sets its full byte
 * count. Managed code can therefore reserve, copy and pass the storage the native type takes
 * without seeing its members.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Enterprise.AI.Interop
{
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct CytazoPermissionChecker
    {
        /// <summary>
        /// This field gives the struct its 8 bytes. It is private and the struct has no other
        /// members, so C# code can reach its contents only through pointers or native calls.
        /// </summary>
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct CytazoStatusEventDispatcher
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct EnvironmentAdapter
    {
        private long m_data;
    }

    /// <summary>
    /// Size = 24 makes this struct three times as wide as its neighbours. The 8-byte m_data covers
    /// only the first slot, and the layout pads the other 16 bytes so the whole block moves as one
    /// unit.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct ManagedTracer
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct PelnelixTracer
    {
        private long m_data;
    }

    /// <summary>
    /// This struct is public, unlike the rest of this file, so other assemblies can name it and
    /// hold instances.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ServiceLocator
    {
        private long m_data;
    }
}

namespace Enterprise.AI.Interop.Licensing
{
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ActivationFacade
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct BasesInfoProvider
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct LicensingCurrentTimeProvider
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct LicensingDataStorage
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct LicensingTrustedState
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct OnlineActivationCallback
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct RequestLicenseInfoSyncFacade
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct TrustedCAProvider
    {
        private long m_data;
    }
}

namespace Enterprise.Common.Interop
{
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct CriticalSection
    {
        private long m_data;
    }
}

namespace Enterprise.Pelnelix.Common
{
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct UpdateEventsSubscription
    {
        private long m_data;
    }
}
