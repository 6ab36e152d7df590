/*
 * Declares one native class type whose declared 8-byte size equals its single private long field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace crypto.openssl_verifier
{
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct IValidator
    {
        private long m_data;
    }
}
