/*
 * Declares one native class type whose 8-byte size matches its single private long.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Holders
{
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct UintBox
    {
        private long m_data;
    }
}
