/*
 * Checks how CytazoSenderInfrastructure and LicensingPdkFacade hold the managed objects they are
 * given. Weak references show that the tracer, environment, state-change handler and data storage
 * stay alive while the facade lives and become collectable after Dispose, which may run twice. The
 * service locator pointer must be non-null and the same on each call. A missing tracer or config
 * throws ArgumentException without keeping the environment alive.
 */
using System;
using System.Runtime.CompilerServices;
using Enterprise.AI.Interfaces;
using Enterprise.AI.Interop;
using Enterprise.AI.Interop.Licensing;
using Enterprise.AI.Interop.ZufLight;
using Xunit;

public class InfrastructureFacadeTests
{
    [Fact]
    public unsafe void SenderInfrastructureServesOneLocatorAndLetsItsPartsGoOnDispose()
    {
        var (infrastructure, held) = CreateInfrastructure();
        IntPtr locator = infrastructure.GetServiceLocatorPtr();
        Assert.NotEqual(IntPtr.Zero, locator);
        Assert.Equal(locator, infrastructure.GetServiceLocatorPtr());
        Assert.Equal(locator, (IntPtr)((IServiceLocatorProvider)infrastructure).GetServiceLocator());
        // A sender is built on the infrastructure and dropped; disposing the infrastructure must
        // still release every part afterwards.
        new ZufLightStatisticsSender(infrastructure);
        Assert.All(held, reference => Assert.False(Collect.IsCollected(reference)));

        infrastructure.Dispose();
        infrastructure.Dispose();

        Assert.All(held, reference => Assert.True(Collect.IsCollected(reference)));
        // Keeps the infrastructure itself reachable, so collectable parts show that Dispose
        // released them, not that the facade was collected.
        GC.KeepAlive(infrastructure);
    }

    [Fact]
    public void LicensingFacadeHoldsItsDataStorageUntilDispose()
    {
        var (infrastructure, _) = CreateInfrastructure();
        var (facade, storage) = CreateLicensingFacade(infrastructure);
        facade.Reserved();
        Assert.False(Collect.IsCollected(storage));

        facade.Dispose();
        facade.Dispose();

        Assert.True(Collect.IsCollected(storage));
        infrastructure.Dispose();
    }

    [Fact]
    public void MissingTracerOrConfigThrowsBeforeTheEnvironmentIsHeld()
    {
        Assert.True(Collect.IsCollected(ThrowsForMissing(missingConfig: false)));
        Assert.True(Collect.IsCollected(ThrowsForMissing(missingConfig: true)));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static WeakReference ThrowsForMissing(bool missingConfig)
    {
        var environment = new PlainEnvironment();
        // With missingConfig false the tracer is null; with true the config is null; both must
        // throw.
        Assert.Throws<ArgumentException>(() => new CytazoSenderInfrastructure(
            missingConfig ? new RecordingTracer() : null, missingConfig ? null : new InfrastructureConfig(), environment,
            new StateChangeHandler(), new PermissionChecker()));
        return new WeakReference(environment);
    }

    /// <summary>
    /// Not inlined, so once this returns the parts are referenced only by the infrastructure and
    /// the weak references.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static (CytazoSenderInfrastructure, WeakReference[]) CreateInfrastructure()
    {
        var tracer = new RecordingTracer();
        var environment = new PlainEnvironment();
        var handler = new StateChangeHandler();
        var infrastructure = new CytazoSenderInfrastructure(tracer, new InfrastructureConfig(), environment, handler, new PermissionChecker());
        return (infrastructure, new[] { new WeakReference(tracer), new WeakReference(environment), new WeakReference(handler) });
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static (LicensingPdkFacade, WeakReference) CreateLicensingFacade(InfrastructureFacade infrastructure)
    {
        var storage = new DataStorage();
        return (new LicensingPdkFacade(infrastructure, storage, new Logger()), new WeakReference(storage));
    }
}
