/*
 * Declares 8-byte native class types in the pelnelix_helpers namespace and its detail
 * sub-namespace, each a sequential struct holding one private long.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace pelnelix_helpers
{
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct HelperBlock01
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct HelperBlock02
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct HelperBlock03
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct HelperBlock04
    {
        private long m_data;
    }
}

namespace pelnelix_helpers.detail
{
    /// <summary>
    /// The detail types repeat the outer types' layout. Counterparts with matching numbers, such as
    /// HelperBlock01 and HelperDetailBlock01, are still unrelated types.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct HelperDetailBlock01
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct HelperDetailBlock02
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct HelperDetailBlock03
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct HelperDetailBlock04
    {
        private long m_data;
    }

    /// <summary>
    /// NullItem is not nullable. As a value type it always holds 8 bytes, and its default value is
    /// all zero rather than null.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct NullItem
    {
        private long m_data;
    }
}
