/*
 * Holds one client handle pointer, which starts null. op_Assign passes a new pointer to Reset and
 * returns the wrapper for chaining. Disposal on either path frees the handle through
 * Module1.ReleaseClientHandle and then nulls the field.
 */
using System;

public partial class NativeTaskWrapper : IDisposable
{
    private unsafe Core.ClientHandle* m_ptr;

    public unsafe NativeTaskWrapper()
    {
        m_ptr = null;
    }

    ~NativeTaskWrapper()
    {
        Dispose(false);
    }

    public unsafe NativeTaskWrapper op_Assign(Core.ClientHandle* ptr)
    {
        Reset(ptr);
        return this;
    }

    public unsafe Core.ClientHandle* op_MemberSelection()
    {
        return m_ptr;
    }

    public unsafe Core.ClientHandle* Get()
    {
        return m_ptr;
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual unsafe void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        // Both branches do the same release, so the finalizer gives the same cleanup as an
        // explicit Dispose.
        if (disposing)
        {
            Module1.ReleaseClientHandle(m_ptr);
            m_ptr = null;
        }
        else
        {
            Module1.ReleaseClientHandle(m_ptr);
            m_ptr = null;
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
