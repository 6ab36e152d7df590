public partial class ServiceLocatorHandle
{
    /// <summary>
    /// Frees the locator held so far and keeps the new one; zero leaves the handle empty.
    /// </summary>
    public unsafe void Reset(long ptr)
    {
        Enterprise.AI.Interop.ServiceLocator* old = m_ptr;
        m_ptr = (Enterprise.AI.Interop.ServiceLocator*)ptr;
        Module1.FreeMemory(old, 8ul);
    }
}
