/*
 * Extends the infrastructure facade with a state-change handler rooted in an 8-byte native block,
 * and keeps the permission checker it is given. The base builds its state first, then the block is
 * allocated and the handler rooted. Dispose frees the handle, then the block, then lets the base
 * release its own state.
 */
using Enterprise.AI.Interfaces;
using Enterprise.Pelnelix.Interfaces;

namespace Enterprise.AI.Interop
{
    /// <summary>
    /// The infrastructure with Cytazo's parts: the state-change handler is held for native code in
    /// a handle root until Dispose.
    /// </summary>
    public class CytazoInfrastructure : InfrastructureFacade
    {
        private unsafe msclr.StateChangeHandlerRoot* m_stateChangeHandler;

        private readonly ICytazoStatisticsPermissionChecker m_permissionChecker;

        public unsafe CytazoInfrastructure(IPelnelixTracer tracer, InfrastructureConfig config, IPelnelixEnvironment environment, ICytazoStateChangeHandler cytazoStateChangeHandler, ICytazoStatisticsPermissionChecker cytazoStatisticsPermissionChecker)
            : base(tracer, config, environment)
        {
            // The 8-byte block becomes a handle root that holds the handler; the pointer returned
            // is what Dispose frees.
            m_stateChangeHandler = Module1.SetStateChangeHandler(Module1.AllocateStateChangeHandle((msclr.StateChangeHandlerRoot*)Module1.AllocateMemory(8ul)), cytazoStateChangeHandler);
            m_permissionChecker = cytazoStatisticsPermissionChecker;
        }

        protected override unsafe void Dispose(bool disposing)
        {
            // The null check and the reset after it keep a repeated Dispose from freeing the
            // handle or block twice; the handle goes before the block that holds it.
            if (disposing && m_stateChangeHandler != null)
            {
                Module1.FreeStateChangeHandle(m_stateChangeHandler);
                Module1.FreeMemory(m_stateChangeHandler, 8ul);
                m_stateChangeHandler = null;
            }
            base.Dispose(disposing);
        }
    }
}
