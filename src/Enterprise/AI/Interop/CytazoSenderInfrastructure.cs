/*
 * Adds no behaviour to CytazoInfrastructure: its one constructor passes the tracer, config,
 * environment, state-change handler and statistics permission checker to the base unchanged.
 */
using System.Runtime.ExceptionServices;
using Enterprise.AI.Interfaces;
using Enterprise.Pelnelix.Interfaces;

namespace Enterprise.AI.Interop
{
    public sealed class CytazoSenderInfrastructure : CytazoInfrastructure
    {
        public CytazoSenderInfrastructure(IPelnelixTracer tracer, InfrastructureConfig config, IPelnelixEnvironment environment, ICytazoStateChangeHandler cytazoStateChangeHandler, ICytazoStatisticsPermissionChecker cytazoStatisticsPermissionChecker)
            : base(tracer, config, environment, cytazoStateChangeHandler, cytazoStatisticsPermissionChecker)
        {
        }
    }
}
