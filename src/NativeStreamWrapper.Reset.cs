public partial class NativeStreamWrapper
{
    /// <summary>
    /// Releases the object held so far and keeps the new one; null leaves the wrapper empty.
    /// </summary>
    public unsafe void Reset(Core.SessionToken* ptr)
    {
        Core.SessionToken* old = m_ptr;
        m_ptr = ptr;
        Module1.ReleaseSessionToken(old);
    }
}
