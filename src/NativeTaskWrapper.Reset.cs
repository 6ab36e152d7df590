public partial class NativeTaskWrapper
{
    /// <summary>
    /// Releases the object held so far and keeps the new one; null leaves the wrapper empty.
    /// </summary>
    public unsafe void Reset(Core.ClientHandle* ptr)
    {
        Core.ClientHandle* old = m_ptr;
        m_ptr = ptr;
        Module1.ReleaseClientHandle(old);
    }
}
