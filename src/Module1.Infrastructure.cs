/// <summary>
/// Release functions of the objects that the public handle classes own, and the native state
/// that InfrastructureFacade and LicensingPdkFacade build. Each object is a block of the native
/// heap; a null pointer is ignored.
/// </summary>
internal partial class Module1
{
    /// <summary>
    /// The licensing data storage adapter: its one field is the data storage root.
    /// </summary>
    internal static unsafe void DestroyQueueEntry(Core.QueueEntry* entry)
    {
        if (entry != null)
        {
            FreeDataStorage((msclr.DataStorageRoot*)entry);
            FreeMemory(entry, 8ul);
        }
    }

    /// <summary>
    /// The settings begin with a narrow string, the one thing they own.
    /// </summary>
    internal static unsafe void DestructActivationSettings(licensing.facade.product.ActivationSettings* settings)
    {
        DestroyContainer((Core.types.Container*)settings);
    }

    /// <summary>
    /// The environment adapter: its one field is the environment root.
    /// </summary>
    internal static unsafe void ReleaseConnectionState(Core.ConnectionState* adapter)
    {
        if (adapter != null)
        {
            FreeEnvironmentGcHandle((msclr.EnvironmentRoot*)adapter);
            FreeMemory(adapter, 8ul);
        }
    }

    /// <summary>
    /// The application infrastructure: its one field holds the managed tracer.
    /// </summary>
    internal static unsafe void ReleaseBlock(app_core.facade.server.ApplicationInfrastructure* infrastructure)
    {
        if (infrastructure != null)
        {
            DestroyManagedTracerHolder((ManagedTracerPtr*)infrastructure);
            FreeMemory(infrastructure, 8ul);
        }
    }

    /// <summary>
    /// A managed tracer begins with its tracer root.
    /// </summary>
    internal static unsafe void DestroyManagedTracerValue(Enterprise.AI.Interop.ManagedTracer* tracer)
    {
        FreeTracerGcHandle((msclr.TracerRoot*)tracer);
    }

    /// <summary>
    /// Cuts the locator's link to the infrastructure, which is released after it.
    /// </summary>
    internal static unsafe void ResetServiceLocator(Enterprise.AI.Interop.ServiceLocator* locator)
    {
        if (locator != null)
        {
            *(void**)locator = null;
        }
    }

    /// <summary>
    /// The managed tracer the infrastructure holds, or null.
    /// </summary>
    internal static unsafe Enterprise.AI.Interop.ManagedTracer* GetInfrastructureState(app_core.facade.server.ApplicationInfrastructure* infrastructure)
    {
        return infrastructure == null ? null : *(Enterprise.AI.Interop.ManagedTracer**)infrastructure;
    }

    internal static unsafe void ReleaseRequestHeader(Core.RequestHeader* header) => FreeMemory(header, 8ul);

    internal static unsafe void ReleaseUserProfile(Core.UserProfile* profile) => FreeMemory(profile, 8ul);

    internal static unsafe void ReleaseSessionToken(Core.SessionToken* token) => FreeMemory(token, 8ul);

    internal static unsafe void ReleaseClientHandle(Core.ClientHandle* client) => FreeMemory(client, 8ul);

    internal static unsafe void ReleaseResponseHeader(Core.ResponseHeader* header) => FreeMemory(header, 8ul);
}
