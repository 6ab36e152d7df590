/*
 * Declares 8-byte native class types in the msclr namespace, each wrapping one private long in a
 * sequential layout sized to exactly that field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace msclr
{
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ActivationCodeHandle
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct BasesInfoHandle
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct CurrentTimeHandle
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct DataStorageRoot
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct EnvironmentRoot
    {
        private long m_data;
    }

    /// <summary>
    /// ManualResetEventCore and ManualResetEventHandle have identical layouts, but as distinct
    /// struct types neither converts to the other. Code that moves a value between them must
    /// reinterpret the bytes.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ManualResetEventCore
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ManualResetEventHandle
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct StateChangeHandlerRoot
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct TracerRoot
    {
        private long m_data;
    }

    /// <summary>
    /// Like every type in this namespace, this struct declares no member besides m_data. Outside
    /// code can set or read its value only through raw memory.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct TrustedCertificatesHandle
    {
        private long m_data;
    }
}
