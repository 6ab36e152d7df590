public partial class NativeReferenceWrapper
{
    /// <summary>
    /// Frees the policy block and leaves the wrapper empty, so a second call frees nothing.
    /// </summary>
    public unsafe void Release()
    {
        Module1.FreeMemory(m_ptr, 8ul);
        m_ptr = null;
    }
}
