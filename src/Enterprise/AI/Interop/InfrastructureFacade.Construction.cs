/*
 * Builds the native state behind the facade once the tracer and config checks have run. It roots
 * the environment in an 8-byte block through a GC handle. It roots the tracer in a 24-byte block
 * and points an 8-byte holder at that block. It then allocates a one-slot locator block that
 * points at the holder. Each piece is wrapped in its own handle object.
 */
using Enterprise.AI.Interfaces;
using Enterprise.Pelnelix.Interfaces;

namespace Enterprise.AI.Interop
{
    public partial class InfrastructureFacade
    {
        /// <summary>
        /// Builds the environment adapter, the application infrastructure (which holds the tracer)
        /// and the service locator that points at it, each owned by its handle.
        /// </summary>
        public unsafe InfrastructureFacade(IPelnelixTracer tracer, InfrastructureConfig config, IPelnelixEnvironment environment)
        {
            // Both checks run before any native block is allocated; each message is a UTF-8
            // literal, pinned for the call and passed as a narrow C string.
            fixed (byte* message = "tracer must not be null"u8)
            {
                Module1.RequireTracer(tracer, (sbyte*)message);
            }
            fixed (byte* message = "config must not be null"u8)
            {
                Module1.RequireInfrastructureConfig(config, (sbyte*)message);
            }

            msclr.EnvironmentRoot* adapter = (msclr.EnvironmentRoot*)Module1.AllocateMemory(8ul);
            Module1.SetEnvironmentGcHandle(Module1.AllocEnvironmentGcHandle(adapter), environment);
            m_environmentAdapter = new EnvironmentAdapterHandle((Core.ConnectionState*)adapter);

            msclr.TracerRoot* managedTracer = (msclr.TracerRoot*)Module1.AllocateMemory(24ul);
            Module1.SetTracerGcHandle(Module1.AllocTracerGcHandle(managedTracer), tracer);
            // The holder's single field points to the tracer block, so the infrastructure reaches
            // the tracer through one indirection.
            ManagedTracerPtr* infrastructure = (ManagedTracerPtr*)Module1.AllocateMemory(8ul);
            Module1.SetManagedTracerHolder(infrastructure, (ManagedTracer*)managedTracer);
            m_infrastructure = new InfrastructureHandle((app_core.facade.server.ApplicationInfrastructure*)infrastructure);

            // The locator's only pointer slot is set to the infrastructure block.
            void** locator = (void**)Module1.AllocateMemory(8ul);
            *locator = infrastructure;
            m_serviceLocator = new ServiceLocatorHandle((Core.NativePointerSlot*)&locator);
        }

        public unsafe void* GetServiceLocator()
        {
            return m_serviceLocator.Get();
        }
    }
}
