/*
 * Holds one response header pointer, which starts null. op_Assign passes a new pointer to Reset
 * and returns the wrapper. Explicit disposal and finalization both free the header through
 * Module1.ReleaseResponseHeader and null the field.
 */
using System;

public partial class NativeTimerWrapper : IDisposable
{
    private unsafe Core.ResponseHeader* m_ptr;

    public unsafe NativeTimerWrapper()
    {
        m_ptr = null;
    }

    ~NativeTimerWrapper()
    {
        Dispose(false);
    }

    /// <summary>
    /// Returns this so the wrapper can be used straight after assignment.
    /// </summary>
    public unsafe NativeTimerWrapper op_Assign(Core.ResponseHeader* ptr)
    {
        Reset(ptr);
        return this;
    }

    public unsafe Core.ResponseHeader* op_MemberSelection()
    {
        return m_ptr;
    }

    public unsafe Core.ResponseHeader* Get()
    {
        return m_ptr;
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual unsafe void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        // The disposing flag does not change the cleanup; both branches release and clear
        // identically.
        if (disposing)
        {
            Module1.ReleaseResponseHeader(m_ptr);
            m_ptr = null;
        }
        else
        {
            Module1.ReleaseResponseHeader(m_ptr);
            m_ptr = null;
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
