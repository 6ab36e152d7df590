/*
 * Wraps three unmanaged pointers, each in a disposable class whose finalizer calls Dispose(false)
 * if Dispose is never called. The environment adapter and infrastructure handles free their
 * pointer through Module1 and then null the field. The service locator handle instead clears its
 * pointer through Reset(0).
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

public partial class ServiceLocatorHandle : IDisposable
{
    private unsafe Enterprise.AI.Interop.ServiceLocator* m_ptr;

    /// <summary>
    /// Reads the slot's first eight bytes as a 64-bit value and passes it to Reset, so the handle
    /// takes the pointer stored in the slot, not the slot's own address.
    /// </summary>
    public unsafe ServiceLocatorHandle(Core.NativePointerSlot* ptr)
    {
        Reset(*(long*)ptr);
    }

    ~ServiceLocatorHandle()
    {
        Dispose(false);
    }

    public unsafe Enterprise.AI.Interop.ServiceLocator* Get()
    {
        return m_ptr;
    }

    public unsafe Enterprise.AI.Interop.ServiceLocator* op_MemberSelection()
    {
        return m_ptr;
    }

    public unsafe void Reset()
    {
        Reset(0);
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Both branches make the same Reset(0) call, so explicit disposal and finalization clear
        // the pointer identically.
        if (disposing)
        {
            Reset(0);
        }
        else
        {
            Reset(0);
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}

public class EnvironmentAdapterHandle : IDisposable
{
    private unsafe Core.ConnectionState* m_ptr;

    public unsafe EnvironmentAdapterHandle(Core.ConnectionState* ptr)
    {
        m_ptr = ptr;
    }

    ~EnvironmentAdapterHandle()
    {
        Dispose(false);
    }

    public unsafe Core.ConnectionState* op_MemberSelection()
    {
        return m_ptr;
    }

    public unsafe Core.ConnectionState* Get()
    {
        return m_ptr;
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Both paths release the same way; nulling the field afterwards stops Get and
        // op_MemberSelection from returning the freed address.
        if (disposing)
        {
            Module1.ReleaseConnectionState(m_ptr);
            m_ptr = null;
        }
        else
        {
            Module1.ReleaseConnectionState(m_ptr);
            m_ptr = null;
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}

public class InfrastructureHandle : IDisposable
{
    private unsafe app_core.facade.server.ApplicationInfrastructure* m_ptr;

    public unsafe InfrastructureHandle(app_core.facade.server.ApplicationInfrastructure* ptr)
    {
        m_ptr = ptr;
    }

    ~InfrastructureHandle()
    {
        Dispose(false);
    }

    private unsafe void Release()
    {
        Module1.ReleaseBlock(m_ptr);
        m_ptr = null;
    }

    public unsafe app_core.facade.server.ApplicationInfrastructure* Get()
    {
        return m_ptr;
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // This branch inlines what Release does, so both paths free the block through ReleaseBlock
        // and leave m_ptr null.
        if (disposing)
        {
            Module1.ReleaseBlock(m_ptr);
            m_ptr = null;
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
