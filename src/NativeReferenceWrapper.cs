/*
 * Takes a retry policy pointer at construction and offers no way to reassign it. Release frees it
 * whether the wrapper is disposed explicitly or finalized.
 */
using System;

public partial class NativeReferenceWrapper : IDisposable
{
    private unsafe Core.RetryPolicy* m_ptr;

    public unsafe NativeReferenceWrapper(Core.RetryPolicy* ptr)
    {
        m_ptr = ptr;
    }

    ~NativeReferenceWrapper()
    {
        Dispose(false);
    }

    public unsafe Core.RetryPolicy* Get()
    {
        return m_ptr;
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        // The disposing flag changes nothing here; both branches call Release.
        if (disposing)
        {
            Release();
        }
        else
        {
            Release();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
