/*
 * Owns three native handles: a service locator, an environment adapter and an infrastructure
 * block. Disposal first runs ReleaseNativeState through Module1, then disposes the infrastructure,
 * environment adapter and service locator handles in that order.
 */
using Enterprise.AI.Interfaces;

namespace Enterprise.AI.Interop
{
    public partial class InfrastructureFacade : IInfrastructureFacade
    {
        private string m_productFolder;

        private readonly ServiceLocatorHandle m_serviceLocator;

        private readonly EnvironmentAdapterHandle m_environmentAdapter;

        private readonly InfrastructureHandle m_infrastructure;

        /// <summary>
        /// Casts the unmanaged pointer from GetServiceLocator to IntPtr so managed callers can hold
        /// it without unsafe code.
        /// </summary>
        public virtual unsafe System.IntPtr GetServiceLocatorPtr()
        {
            return (System.IntPtr)GetServiceLocator();
        }

        private unsafe void ReleaseNativeState()
        {
            // Both calls read the raw pointers, so they must run before the handles below are
            // disposed, which resets or nulls them.
            Module1.ResetServiceLocator(m_serviceLocator.op_MemberSelection());
            Module1.GetInfrastructureState(m_infrastructure.Get());
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // With disposing false nothing is released here; each handle's own finalizer frees its
            // pointer instead.
            if (disposing)
            {
                try
                {
                    ReleaseNativeState();
                }
                finally
                {
                    // Nested finally blocks keep teardown going: if releasing native state or one
                    // handle throws, the remaining handles are still disposed before the exception
                    // propagates.
                    try
                    {
                        ((System.IDisposable)m_infrastructure).Dispose();
                    }
                    finally
                    {
                        try
                        {
                            ((System.IDisposable)m_environmentAdapter).Dispose();
                        }
                        finally
                        {
                            ((System.IDisposable)m_serviceLocator).Dispose();
                        }
                    }
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
