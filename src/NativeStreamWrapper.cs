/*
 * Holds one session token pointer, which starts null. op_Assign passes a new pointer to Reset and
 * returns the wrapper itself. Whether disposed or finalized, the wrapper frees the token through
 * Module1.ReleaseSessionToken and clears the field.
 */
using System;

public partial class NativeStreamWrapper : IDisposable
{
    private unsafe Core.SessionToken* m_ptr;

    public unsafe NativeStreamWrapper()
    {
        m_ptr = null;
    }

    ~NativeStreamWrapper()
    {
        Dispose(false);
    }

    public unsafe NativeStreamWrapper op_Assign(Core.SessionToken* ptr)
    {
        Reset(ptr);
        return this;
    }

    public unsafe Core.SessionToken* op_MemberSelection()
    {
        return m_ptr;
    }

    public unsafe Core.SessionToken* Get()
    {
        return m_ptr;
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual unsafe void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        // Identical branches: the finalizer path frees the token exactly as explicit disposal
        // does.
        if (disposing)
        {
            Module1.ReleaseSessionToken(m_ptr);
            m_ptr = null;
        }
        else
        {
            Module1.ReleaseSessionToken(m_ptr);
            m_ptr = null;
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
