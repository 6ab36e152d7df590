public partial class NativeStorageWrapper
{
    /// <summary>
    /// Releases the object held so far and keeps the new one; null leaves the wrapper empty.
    /// </summary>
    public unsafe void Reset(Core.UserProfile* ptr)
    {
        Core.UserProfile* old = m_ptr;
        m_ptr = ptr;
        Module1.ReleaseUserProfile(old);
    }
}
