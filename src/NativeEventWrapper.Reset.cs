public partial class NativeEventWrapper
{
    /// <summary>
    /// Releases the object held so far and keeps the new one; null leaves the wrapper empty.
    /// </summary>
    public unsafe void Reset(Core.RequestHeader* ptr)
    {
        Core.RequestHeader* old = m_ptr;
        m_ptr = ptr;
        Module1.ReleaseRequestHeader(old);
    }
}
