/*
 * Declares 8-byte native class types for the app_core facade namespaces, each sized to exactly one
 * private long.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace app_core.facade
{
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct IServiceManager
    {
        private long m_data;
    }
}

namespace app_core.facade.server
{
    /// <summary>
    /// This struct is public so code outside this assembly can hold it. Its layout is the same as
    /// the internal types beside it.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ApplicationInfrastructure
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct DatabaseConfig
    {
        private long m_data;
    }
}
