/*
 * Declares an opaque eight-byte native value type whose only content is one long.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace updater
{
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct IUpdateEventsSubscription
    {
        private long m_data;
    }
}
