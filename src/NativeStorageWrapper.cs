/*
 * Holds one user profile pointer, which starts null. op_Assign passes a new pointer to Reset and
 * returns the wrapper for chaining. Explicit disposal and finalization both free the profile
 * through Module1.ReleaseUserProfile and then null the field.
 */
using System;

public partial class NativeStorageWrapper : IDisposable
{
    private unsafe Core.UserProfile* m_ptr;

    public unsafe NativeStorageWrapper()
    {
        m_ptr = null;
    }

    ~NativeStorageWrapper()
    {
        Dispose(false);
    }

    public unsafe NativeStorageWrapper op_Assign(Core.UserProfile* ptr)
    {
        Reset(ptr);
        return this;
    }

    public unsafe Core.UserProfile* op_MemberSelection()
    {
        return m_ptr;
    }

    public unsafe Core.UserProfile* Get()
    {
        return m_ptr;
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual unsafe void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        // Both branches run the same release, so skipping Dispose still frees the profile once the
        // finalizer runs.
        if (disposing)
        {
            Module1.ReleaseUserProfile(m_ptr);
            m_ptr = null;
        }
        else
        {
            Module1.ReleaseUserProfile(m_ptr);
            m_ptr = null;
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
