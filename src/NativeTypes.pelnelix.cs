/*
 * Declares one native class type whose 8-byte size is exactly its single private long.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace pelnelix.sensitive_data
{
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct Ciphertext
    {
        private long m_data;
    }
}
