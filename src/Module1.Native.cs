/// <summary>
/// Destructors of native objects, the helper objects' interface queries and releases, the
/// licensing handle's attach and reset, the activation request, and Module1's static slots.
/// </summary>
internal partial class Module1
{
    /// <summary>
    /// Full fence target of atomic_thread_fence.
    /// </summary>
    internal static int fenceTarget;

    internal static unsafe Core.SerObjDescriptor* baseDescriptor;

    internal static unsafe Core.SerObjDescriptor* cachedDescriptor;

    internal static unsafe Core.SerObjDescriptor* firstDescriptor;

    internal static unsafe Core.SerObjDescriptor* secondDescriptor;

    internal static unsafe Core.SerObjDescriptor* thirdDescriptor;

    /// <summary>
    /// Tags that select the attach overloads: the pointer is stored as it is.
    /// </summary>
    internal static readonly Core.attach_ref_t attachReference;

    internal static readonly Core.attach_ref_t AttachRefTag;

    /// <summary>
    /// Releases the object a licensing handle held: its block goes back to the native heap, as
    /// LicensingHandle.Reset does.
    /// </summary>
    internal static readonly unsafe delegate*<void*, ulong, void> NativeHandleReleaser = &FreeMemory;

    /// <summary>
    /// An exception begins with its message, a narrow string: the one thing it owns.
    /// </summary>
    internal static unsafe void DisposeException(Core.Exception* exception)
    {
        DestroyContainer((Core.types.Container*)exception);
    }

    internal static unsafe void DestroyException(Core.Exception* exception)
    {
        DisposeException(exception);
    }

    /// <summary>
    /// The state's one field refers to an object whose lifetime is kept elsewhere (no count is
    /// kept), so destroying the state drops that reference and frees nothing.
    /// </summary>
    internal static unsafe void DestroySharedState(SharedStateBase* state)
    {
        *(void**)state = null;
    }

    /// <summary>
    /// An allocator holds its IAllocator in its first field (as AssignAllocatorBase and
    /// AttachAllocator show); destroying it drops that reference.
    /// </summary>
    internal static unsafe void DestroyAllocator(AllocatorBase* allocator)
    {
        ClearAllocatorSlot((Core.PointerSlot*)allocator);
    }

    internal static unsafe ParserState* InitParserState(ParserState* state, Core.IServiceLocator* locator)
    {
        InitServiceLocatorBase((Core.WriteBuffer*)state, locator);
        return state;
    }

    internal static unsafe SchemaFieldBase* InitSchemaFieldBase(SchemaFieldBase* field, Core.IServiceLocator* locator)
    {
        InitServiceLocatorBase((Core.WriteBuffer*)field, locator);
        return field;
    }

    /// <summary>
    /// A helper object begins with the id of the interface it implements, as a format_iid holds
    /// it; any other id ends at the list's terminator, which clears the out pointer and fails.
    /// </summary>
    internal static unsafe int QueryInterfaceImpl(pelnelix_helpers.detail.HelperDetailBlock04* self, uint iid, void** @object)
    {
        return QueryOwnInterface(self, iid, @object);
    }

    internal static unsafe int QueryEventSinkInterfaceImpl(pelnelix_helpers.detail.HelperDetailBlock03* self, uint iid, void** @object)
    {
        return QueryOwnInterface(self, iid, @object);
    }

    private static unsafe int QueryOwnInterface(void* self, uint iid, void** @object)
    {
        if (*(uint*)self != iid)
        {
            return QueryNullInterface((pelnelix_helpers.detail.NullItem*)self, iid, @object);
        }
        *@object = self;
        return 0;
    }

    /// <summary>
    /// The helper keeps no reference count (its AddRef and Release return 0, its count hook
    /// returns the count unchanged) and owns nothing; its block belongs to whoever embeds it,
    /// so releasing it frees nothing.
    /// </summary>
    internal static unsafe void ReleaseHelperBlock01(pelnelix_helpers.HelperBlock01* helper)
    {
    }

    /// <summary>
    /// Same as ReleaseHelperBlock01.
    /// </summary>
    internal static unsafe void ReleaseHelperBlock02(pelnelix_helpers.HelperBlock02* helper)
    {
    }

    internal static unsafe void ReleaseHelperReference(pelnelix_helpers.HelperBlock02* helper)
    {
        ReleaseHelperBlock02(helper);
    }

    internal static unsafe Core.NativeHandleValue* AttachLicensingPointer(Core.NativeHandleValue* handle, Core.attach_ref_t tag, licensing.facade.product.ILicensing* p)
    {
        *(licensing.facade.product.ILicensing**)handle = p;
        return handle;
    }

    /// <summary>
    /// The old value is released first (unless it is p itself), then p is stored.
    /// </summary>
    internal static unsafe Core.NativeHandleValue* ResetNativeHandle(Core.NativeHandleValue* handle, delegate*<void*, ulong, void> releaser, licensing.facade.product.ILicensing* p)
    {
        licensing.facade.product.ILicensing* old = *(licensing.facade.product.ILicensing**)handle;
        if (old != null && old != p)
        {
            releaser(old, 8ul);
        }
        *(licensing.facade.product.ILicensing**)handle = p;
        return handle;
    }

    /// <summary>
    /// No activation service is reachable from here, so the request fails with the code
    /// MapResultCodeToOperationResult reports as NotInitialized; the ticket is not written.
    /// </summary>
    internal static unsafe int RequestActivation(Enterprise.AI.Interop.Licensing.ActivationFacade* facade, Core.types.Container* activationCode, Core.types.NativeBlock52* ticket, bool flag)
    {
        return -1606090749;
    }
}
