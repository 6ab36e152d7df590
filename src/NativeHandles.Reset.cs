/// <summary>
/// Reset(long) for the handles that start empty: the object held so far is freed, the new one is kept.
/// </summary>
public partial class LicensingHandle
{
    unsafe public void Reset(long ptr)
    {
        fixed (licensing.facade.product.ILicensing** slot = &m_ptr)
        {
            Module1.ResetNativeHandle((Core.NativeHandleValue*)slot, Module1.NativeHandleReleaser, (licensing.facade.product.ILicensing*)ptr);
        }
    }
}
public partial class TimeProviderHandle
{
    unsafe public void Reset(long ptr)
    {
        licensing.functional_tests.ICurrentTimeProvider* old = m_ptr;
        m_ptr = (licensing.functional_tests.ICurrentTimeProvider*)ptr;
        Module1.FreeMemory(old, 8ul);
    }
}
