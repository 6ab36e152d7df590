public partial class NativeTimerWrapper
{
    /// <summary>
    /// Releases the object held so far and keeps the new one; null leaves the wrapper empty.
    /// </summary>
    public unsafe void Reset(Core.ResponseHeader* ptr)
    {
        Core.ResponseHeader* old = m_ptr;
        m_ptr = ptr;
        Module1.ReleaseResponseHeader(old);
    }
}
