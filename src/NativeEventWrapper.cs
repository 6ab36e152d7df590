/*
 * Holds one request header pointer, which starts null. op_Assign passes a new pointer to Reset and
 * returns the wrapper, so assignments can chain. Disposal, explicit or from the finalizer, frees
 * the header through Module1.ReleaseRequestHeader and nulls the field.
 */
using System;

public partial class NativeEventWrapper : IDisposable
{
    private unsafe Core.RequestHeader* m_ptr;

    public unsafe NativeEventWrapper()
    {
        m_ptr = null;
    }

    ~NativeEventWrapper()
    {
        Dispose(false);
    }

    public unsafe NativeEventWrapper op_Assign(Core.RequestHeader* ptr)
    {
        Reset(ptr);
        return this;
    }

    public unsafe Core.RequestHeader* op_MemberSelection()
    {
        return m_ptr;
    }

    public unsafe Core.RequestHeader* Get()
    {
        return m_ptr;
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual unsafe void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        // Both branches release identically, so the finalizer gives the same cleanup as an
        // explicit Dispose.
        if (disposing)
        {
            Module1.ReleaseRequestHeader(m_ptr);
            m_ptr = null;
        }
        else
        {
            Module1.ReleaseRequestHeader(m_ptr);
            m_ptr = null;
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
