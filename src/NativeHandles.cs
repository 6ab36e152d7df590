/*
 * Wraps native pointers in disposable objects so each one is released by an explicit Dispose call
 * or, failing that, by the finalizer. NativeHandle and ActivationSettingsHandle take a pointer in
 * their constructor and pass it to the matching Module1 destroy function on release, then null the
 * field. LicensingHandle and TimeProviderHandle start empty and send assignment, reset and release
 * through a Reset overload taking a long.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public class NativeHandle : IDisposable
{
    private unsafe Core.QueueEntry* m_ptr;
    unsafe public NativeHandle(Core.QueueEntry* ptr)
    {
        // From here the handle owns this pointer: disposing or finalizing it passes the pointer to
        // DestroyQueueEntry.
        m_ptr = ptr;
    }
    ~NativeHandle()
    {
        Dispose(false);
    }
    unsafe private void DestroyPointer()
    {
        Module1.DestroyQueueEntry(m_ptr);
        // Nulling the field makes Get and op_MemberSelection return null after release instead of
        // the destroyed address.
        m_ptr = null;
    }
    unsafe private void FinalizePointer()
    {
        Module1.DestroyQueueEntry(m_ptr);
        m_ptr = null;
    }
    /// <summary>
    /// Returns the raw pointer without giving up ownership, just like Get, so callers must not keep
    /// it past Dispose.
    /// </summary>
    unsafe public Core.QueueEntry* op_MemberSelection()
    {
        return m_ptr;
    }
    unsafe public Core.QueueEntry* Get()
    {
        return m_ptr;
    }
    [HandleProcessCorruptedStateExceptions]
    unsafe protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
    {
        // Both branches reach the same destroy call; the flag only records whether the call came
        // from Dispose() or from the finalizer.
        if (disposing)
        {
            DestroyPointer();
        }
        else
        {
            FinalizePointer();
        }
    }
    public void Dispose()
    {
        Dispose(true);
        // Without this, the finalizer would later run Dispose(false) and call the destroy function
        // again, this time with the nulled pointer.
        GC.SuppressFinalize(this);
    }
}
public class ActivationSettingsHandle : IDisposable
{
    private unsafe licensing.facade.product.ActivationSettings* m_ptr;
    unsafe public ActivationSettingsHandle(licensing.facade.product.ActivationSettings* ptr)
    {
        // Ownership passes to the handle, which hands the pointer to DestroyActivationSettings on
        // release.
        m_ptr = ptr;
    }
    ~ActivationSettingsHandle()
    {
        Dispose(false);
    }
    unsafe private void DestroyPointer()
    {
        Module1.DestroyActivationSettings(m_ptr);
        m_ptr = null;
    }
    unsafe private void FinalizePointer()
    {
        Module1.DestroyActivationSettings(m_ptr);
        m_ptr = null;
    }
    unsafe public licensing.facade.product.ActivationSettings* Get()
    {
        return m_ptr;
    }
    [HandleProcessCorruptedStateExceptions]
    unsafe protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
    {
        if (disposing)
        {
            DestroyPointer();
        }
        else
        {
            FinalizePointer();
        }
    }
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
public partial class LicensingHandle : IDisposable
{
    private unsafe licensing.facade.product.ILicensing* m_ptr;
    unsafe public LicensingHandle()
    {
        // Starts empty; a pointer arrives only through op_Assign.
        m_ptr = null;
    }
    ~LicensingHandle()
    {
        Dispose(false);
    }
    unsafe private void DestroyPointer()
    {
        Reset(0L);
    }
    unsafe private void FinalizePointer()
    {
        Reset(0L);
    }
    unsafe public licensing.facade.product.ILicensing* Get()
    {
        return m_ptr;
    }
    unsafe public void op_Assign(Core.NativeHandleValue* ptr)
    {
        // Reads the first eight bytes at ptr as a long and gives that value to Reset, so ptr must
        // be non-null and point to at least eight readable bytes.
        Reset(*(long*)ptr);
    }
    unsafe public licensing.facade.product.ILicensing* op_MemberSelection()
    {
        return m_ptr;
    }
    unsafe public void Reset()
    {
        Reset(0L);
    }
    [HandleProcessCorruptedStateExceptions]
    unsafe protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
    {
        if (disposing)
        {
            DestroyPointer();
        }
        else
        {
            FinalizePointer();
        }
    }
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
public partial class TimeProviderHandle : IDisposable
{
    private unsafe licensing.functional_tests.ICurrentTimeProvider* m_ptr;
    unsafe public TimeProviderHandle()
    {
        m_ptr = null;
    }
    ~TimeProviderHandle()
    {
        Dispose(false);
    }
    unsafe private void DestroyPointer()
    {
        // Passes zero to Reset, the same call the public parameterless Reset makes.
        Reset(0L);
    }
    unsafe private void FinalizePointer()
    {
        Reset(0L);
    }
    unsafe public void op_Assign(Core.TimeProviderValue* ptr)
    {
        // Same eight-byte read as LicensingHandle.op_Assign, so ptr must point to at least eight
        // readable bytes.
        Reset(*(long*)ptr);
    }
    unsafe public licensing.functional_tests.ICurrentTimeProvider* op_MemberSelection()
    {
        return m_ptr;
    }
    unsafe public void Reset()
    {
        Reset(0L);
    }
    [HandleProcessCorruptedStateExceptions]
    unsafe protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
    {
        if (disposing)
        {
            DestroyPointer();
        }
        else
        {
            FinalizePointer();
        }
    }
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
