/*
 * Static helpers that let managed code act on native objects reached through raw pointers, mostly
 * by reading or writing the first word of a struct as the pointer or value it holds. The
 * critical-section wrappers and the scope locker forward to the Win32 calls, and InitScopeLocker
 * records the section so ReleaseScopeLocker can leave it later. Tracer and environment roots keep
 * a GCHandle value in their first word: the Alloc method must create it before Set or Get is
 * called, and Free must release it once. Single-pointer holders pass ownership through the Take,
 * Move, Attach and Exchange methods, while FileInfo records and string buffers are copied, moved,
 * destroyed and freed using fixed byte sizes. The serialization entry points return 0 on success
 * and a negative code on a null argument, and two static descriptor fields hold state shared
 * across calls.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using Enterprise.AI.Interfaces;
using Enterprise.Common.Interop;
using Enterprise.Pelnelix.Interfaces;
using Core;
using Core.types;
using std;
using updater;
using CriticalSection = Core.CriticalSection;

internal partial class Module1
{
    internal static unsafe NonCopyable* PassThroughNonCopyable(NonCopyable* value)
    {
        return value;
    }

    /// <summary>
    /// The CriticalSection pointer is reinterpreted as the _RTL_CRITICAL_SECTION it wraps, so the
    /// wrapper must begin with that structure. DeleteCriticalSection must not run while any thread
    /// still owns the section or waits on it.
    /// </summary>
    internal static unsafe void DeleteCriticalSectionHandle(CriticalSection* section)
    {
        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)section);
    }

    /// <summary>
    /// Enter and leave reinterpret the pointer the same way. Win32 critical sections are re-entrant
    /// and count each enter, so every enter needs a matching leave on the same thread.
    /// </summary>
    internal static unsafe void EnterCriticalSectionHandle(CriticalSection* section)
    {
        EnterCriticalSection((_RTL_CRITICAL_SECTION*)section);
    }

    internal static unsafe void LeaveCriticalSectionHandle(CriticalSection* section)
    {
        LeaveCriticalSection((_RTL_CRITICAL_SECTION*)section);
    }

    /// <summary>
    /// The section pointer goes into the locker's first field before the section is entered.
    /// ReleaseScopeLocker later finds the section to leave from the locker alone, so each locker
    /// needs exactly one InitScopeLocker and one ReleaseScopeLocker, both on the owning thread.
    /// </summary>
    internal static unsafe CriticalSection.ScopeLocker* InitScopeLocker(CriticalSection.ScopeLocker* locker, CriticalSection* criticalSection)
    {
        *(CriticalSection**)locker = criticalSection;
        EnterCriticalSection((_RTL_CRITICAL_SECTION*)criticalSection);
        return locker;
    }

    internal static unsafe void ReleaseScopeLocker(CriticalSection.ScopeLocker* locker)
    {
        // Reads back the pointer that InitScopeLocker saved in the locker's first field. Calling
        // this without that earlier call leaves whatever section the field happens to point at.
        LeaveCriticalSection(*(_RTL_CRITICAL_SECTION**)locker);
    }

    /// <summary>
    /// Helper function to convert HRESULT to exception.
    /// </summary>
    /// <param name="pelnelixErrorCode">
    /// Value of the HRESULT. Negative value meaning failure.
    /// </param>
    /// <param name="message">Message of the exception.</param>
    internal static unsafe void check_succeeded_pelnelix(int pelnelixErrorCode, sbyte* message)
    {
        // Zero and positive codes pass silently. On failure the int is reinterpreted as uint with
        // its bits unchanged, so -1 reaches the exception as 4294967295.
        if (pelnelixErrorCode < 0)
        {
            throw new PelnelixException(new string(message), (uint)pelnelixErrorCode);
        }
    }

    internal static unsafe void check_succeeded_pelnelix(int pelnelixErrorCode, NarrowString* message)
    {
        // Same failure rule as the sbyte overload. GetCString supplies the narrow text, which new
        // string(sbyte*) reads up to its first zero byte.
        if (pelnelixErrorCode < 0)
        {
            throw new PelnelixException(new string(GetCString(message)), (uint)pelnelixErrorCode);
        }
    }

    internal static unsafe void ClearVectorStorage(VectorStorage* storage)
    {
        // The same address is passed to TidyList both as the list value and as its allocator, so
        // both views must start at the beginning of the storage.
        TidyList((ListValue*)storage, (NodeAllocator*)storage);
    }

    internal static unsafe Core.IEnvironment* PassThroughEnvironment(Core.IEnvironment* environment)
    {
        return environment;
    }

    internal static unsafe void DisposeDatabaseConfig(app_core.facade.server.DatabaseConfig* config)
    {
        // The config is destroyed as a CharBuffer, so its storage must begin with a CharBuffer
        // laid out at offset zero.
        DestroyCharBuffer((CharBuffer*)config);
    }

    /// <summary>
    /// Both ReturnZeroFlag methods return 0 without reading the cache, so a null cache pointer is
    /// accepted.
    /// </summary>
    internal static unsafe uint ReturnZeroFlagA(ValueCache* cache)
    {
        return 0u;
    }

    internal static unsafe uint ReturnZeroFlagB(ValueCache* cache)
    {
        return 0u;
    }

    internal static unsafe Enterprise.AI.Interop.ServiceLocator* GetServiceLocatorHandle(LocatorPtr* handle)
    {
        // Reads the locator pointer from the handle's first word and leaves it there, so the
        // handle keeps ownership, unlike TakeServiceLocatorHandle, which clears the slot.
        return *(Enterprise.AI.Interop.ServiceLocator**)handle;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe msclr.TracerRoot* SetTracerGcHandle(msclr.TracerRoot* root, IPelnelixTracer tracer)
    {
        // The root's first word holds the handle value written by AllocTracerGcHandle. Setting
        // Target swaps the referenced tracer without creating a new handle, so the value stored on
        // the native side stays valid. On a root that was never allocated or was already freed,
        // FromIntPtr receives zero and throws InvalidOperationException.
        IntPtr handle = new IntPtr(*(void**)root);
        GCHandle gcHandle = GCHandle.FromIntPtr(handle);
        gcHandle.Target = tracer;
        return root;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeTracerGcHandle(msclr.TracerRoot* root)
    {
        IntPtr handle = new IntPtr(*(void**)root);
        GCHandle gcHandle = GCHandle.FromIntPtr(handle);
        // Freeing the handle lets the collector reclaim the tracer. The word is then set to null,
        // so a later Set or Free fails at FromIntPtr instead of reusing a stale handle value.
        gcHandle.Free();
        *(void**)root = null;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe msclr.TracerRoot* AllocTracerGcHandle(msclr.TracerRoot* root)
    {
        // Alloc(null) creates a strong handle with no target yet, and its value is stored where
        // Set, Get and Free read it. A second Alloc on the same root overwrites the first value
        // without freeing it, so each root needs exactly one Alloc before its Free.
        IntPtr handle = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        *(void**)root = handle.ToPointer();
        return root;
    }

    /// <summary>
    /// Returns null if the handle was allocated but no environment has been set yet. Throws an
    /// InvalidCastException if the target is not an IPelnelixEnvironment.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe IPelnelixEnvironment GetEnvironmentFromHandle(msclr.EnvironmentRoot* root)
    {
        // After FreeEnvironmentGcHandle the slot holds zero, and FromIntPtr throws
        // InvalidOperationException here instead of returning null.
        IntPtr handle = new IntPtr(*(void**)root);
        GCHandle gcHandle = GCHandle.FromIntPtr(handle);
        return (IPelnelixEnvironment)gcHandle.Target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe msclr.EnvironmentRoot* SetEnvironmentGcHandle(msclr.EnvironmentRoot* root, IPelnelixEnvironment environment)
    {
        // Same slot rule as SetTracerGcHandle, applied to the environment root: only the target
        // changes, and the handle value stays as it was.
        IntPtr handle = new IntPtr(*(void**)root);
        GCHandle gcHandle = GCHandle.FromIntPtr(handle);
        gcHandle.Target = environment;
        return root;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeEnvironmentGcHandle(msclr.EnvironmentRoot* root)
    {
        IntPtr handle = new IntPtr(*(void**)root);
        GCHandle gcHandle = GCHandle.FromIntPtr(handle);
        // Same order as FreeTracerGcHandle: the handle is freed first, then the slot is cleared so
        // it cannot be reused.
        gcHandle.Free();
        *(void**)root = null;
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe msclr.EnvironmentRoot* AllocEnvironmentGcHandle(msclr.EnvironmentRoot* root)
    {
        // Same as AllocTracerGcHandle, with the same one-Alloc-per-root rule for environment
        // roots.
        IntPtr handle = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        *(void**)root = handle.ToPointer();
        return root;
    }

    internal static unsafe ReadBuffer* InitWithServiceLocator(ReadBuffer* buffer, Core.IServiceLocator* locator)
    {
        // The buffer's storage is initialized as a ParserState with the given locator, so the
        // buffer must begin with that layout. The same pointer is returned so calls can be
        // chained.
        InitParserState((ParserState*)buffer, locator);
        return buffer;
    }

    internal static unsafe CursorSet* GetHandleValueA(CursorSetRef* reference)
    {
        // GetHandleValueA, B and C each read the CursorSet pointer held in the reference's first
        // word without changing it.
        return *(CursorSet**)reference;
    }

    internal static unsafe CursorSet* GetHandleValueB(CursorSetRef* reference)
    {
        return *(CursorSet**)reference;
    }

    internal static unsafe uint ReturnZeroCountA(MetricSample* sample)
    {
        // The ReturnZero Count, Size and Length pairs return 0 without reading their argument.
        return 0u;
    }

    internal static unsafe uint ReturnZeroCountB(MetricSample* sample)
    {
        return 0u;
    }

    internal static unsafe uint ReturnZeroSizeA(ProgressTracker* tracker)
    {
        return 0u;
    }

    internal static unsafe uint ReturnZeroSizeB(ProgressTracker* tracker)
    {
        return 0u;
    }

    internal static unsafe uint ReturnZeroLengthA(ByteCounter* counter)
    {
        return 0u;
    }

    internal static unsafe uint ReturnZeroLengthB(ByteCounter* counter)
    {
        return 0u;
    }

    internal static unsafe void ClearDequeStorage(NodeDeque* deque)
    {
        // Same TidyList pattern as ClearVectorStorage: the deque's start serves both as the list
        // value and as its allocator.
        TidyList((ListValue*)deque, (NodeAllocator*)deque);
    }

    internal static unsafe void SetBaseDescriptor(Core.SerObjDescriptor* descriptor)
    {
        // Writes the static baseDescriptor field, which every caller shares. The pointer is stored
        // as given, with no copy and no null check.
        baseDescriptor = descriptor;
    }

    internal static unsafe void CopyUpdateInfo(ImageTile* tile, void* from, void* to)
    {
        // The tile is not read. CopyUpdateInfoValue takes its destination first, so from and to
        // are swapped on the way in.
        CopyUpdateInfoValue((UpdateInfo*)to, (UpdateInfo*)from);
    }

    internal static unsafe void SetCachedDescriptor(Core.SerObjDescriptor* descriptor)
    {
        // cachedDescriptor is a separate field from baseDescriptor. GetCachedDescriptor returns
        // whatever the most recent call here stored.
        cachedDescriptor = descriptor;
    }

    internal static unsafe Core.SerObjDescriptor* GetCachedDescriptor()
    {
        return cachedDescriptor;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CopyFileInfoChecked(VideoFrame* frame, void* from, void* to)
    {
        // Same swapped argument order as CopyUpdateInfo. True is returned after every copy that
        // does not throw.
        CopyFileInfoValue((FileInfo*)to, (FileInfo*)from);
        return true;
    }

    internal static unsafe void CopyFileInfo(VideoFrame* frame, void* from, void* to)
    {
        // Differs from CopyFileInfoChecked only in calling CopyConstructFileInfo instead of
        // CopyFileInfoValue and in returning nothing.
        CopyConstructFileInfo((FileInfo*)to, (FileInfo*)from);
    }

    internal static unsafe void DestroyFileInfo(VideoFrame* frame, void* obj)
    {
        // The frame is not read. The object is destroyed in place and its memory is not freed.
        DestroyFileInfoValue((FileInfo*)obj);
    }

    internal static unsafe IntHolder* ResetIntValue(IntHolder* holder)
    {
        *(int*)holder = 0;
        return holder;
    }

    internal static unsafe Core.IServiceLocator* GetServiceLocatorValue(ServiceLocatorRef* reference)
    {
        return *(Core.IServiceLocator**)reference;
    }

    internal static unsafe CharBuffer* AssignFromCString(CharBuffer* buffer, char* text)
    {
        // The length comes from CharLength on the text. AssignFromCStringLength instead uses a
        // count the caller supplies.
        AssignChars(buffer, text, CharLength(text));
        return buffer;
    }

    internal static unsafe void ReleaseAllocator(NativeAllocator* allocator)
    {
        // The allocator is destroyed through its AllocatorBase view, so the base must sit at the
        // start of the NativeAllocator.
        DestroyAllocator((AllocatorBase*)allocator);
    }

    /// <summary>
    /// Only the node pointer is stored and the list argument is not kept, so iterators built here
    /// compare by node address alone.
    /// </summary>
    internal static unsafe ConstNodeIterator* InitIteratorFromNode(ConstNodeIterator* iterator, ListNode* node, ListValue* list)
    {
        *(ListNode**)iterator = node;
        return iterator;
    }

    internal static unsafe void* DeleteFileInfoArray(FileInfo* fileInfo, uint flags)
    {
        // The object is always destroyed. Bit 0 of flags decides whether its 216 bytes are also
        // freed: flags 1 or 3 free the memory, while 0 or 2 only destroy. The same address is
        // returned either way and must not be dereferenced once freed.
        DestroyFileInfoValue(fileInfo);
        if ((flags & 1u) != 0u)
        {
            FreeMemory(fileInfo, 216ul);
        }
        return fileInfo;
    }

    /// <summary>
    /// Stores the element pointer in the block's first word, where DestroyVectorRange later reads
    /// it as the first element.
    /// </summary>
    internal static unsafe Core.vector_detail.VectorBlock08* InitVectorElement(Core.vector_detail.VectorBlock08* block, CharBuffer* element)
    {
        *(CharBuffer**)block = element;
        return block;
    }

    internal static unsafe void NoOpConnectionState(ConnectionState* state)
    {
    }

    internal static unsafe Enterprise.AI.Interop.ServiceLocator* GetServiceLocatorHandleD(LocatorPtr* handle)
    {
        // Variants D and E read the handle's first word exactly as GetServiceLocatorHandle does
        // and leave it in place.
        return *(Enterprise.AI.Interop.ServiceLocator**)handle;
    }

    internal static unsafe Enterprise.AI.Interop.ServiceLocator* GetServiceLocatorHandleE(LocatorPtr* handle)
    {
        return *(Enterprise.AI.Interop.ServiceLocator**)handle;
    }

    internal static unsafe QueryPlan* InitQueryPlanWithLocator(QueryPlan* plan, Core.IServiceLocator* locator)
    {
        // Same ParserState initialization as InitWithServiceLocator, applied to the start of a
        // QueryPlan.
        InitParserState((ParserState*)plan, locator);
        return plan;
    }

    internal static unsafe CursorSet* GetHandleValueC(CursorSetRef* reference)
    {
        return *(CursorSet**)reference;
    }

    internal static unsafe NodeIterator* InitPairNode(NodeIterator* iterator, ListNode* node, ListValue* list)
    {
        *(ListNode**)iterator = node;
        return iterator;
    }

    internal static unsafe ListValue* CastToListBase(NodeDeque* deque)
    {
        // CastToListBase and CastToAllocBase return the same address, because the list value and
        // the allocator both overlay the start of the deque.
        return (ListValue*)deque;
    }

    internal static unsafe NodeAllocator* CastToAllocBase(NodeDeque* deque)
    {
        return (NodeAllocator*)deque;
    }

    internal static unsafe void NoOpFileInfoVector(NativeBlock55* block)
    {
    }

    internal static unsafe NativeBlock14* CastToNativeBlock14(NativeBlock55* block)
    {
        return (NativeBlock14*)block;
    }

    internal static unsafe void NoOpNativeBlock31(NativeBlock31* block)
    {
    }

    internal static unsafe void NoOpNullHelper(NullHelper* helper)
    {
    }

    internal static unsafe int ReturnZeroIndex(ReadBuffer* buffer)
    {
        // Returns 0 without reading the buffer.
        return 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualNode(NodeIterator* left, NodeIterator* right)
    {
        // Iterators are compared only by the node pointer in their first word, so two iterators
        // are equal exactly when they hold the same node address.
        return *(ListNode**)left != *(ListNode**)right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualNode(NodeIterator* left, NodeIterator* right)
    {
        return *(ListNode**)left == *(ListNode**)right;
    }

    internal static unsafe NodeAllocator* CastHolderToNodeAllocator(AllocatorHolder* holder)
    {
        return (NodeAllocator*)holder;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNonNullFileInfoVectorRef(FileInfoVectorRef* reference)
    {
        // Tests only the first pointer-sized word of the reference; the object it points to is
        // never read.
        return *(void**)reference != null;
    }

    internal static unsafe NativeBlock14* CastToNativeBlock14Alt(NativeBlock55* block)
    {
        return (NativeBlock14*)block;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNonNullOwnedHandle(OwnedHandle* handle)
    {
        // Same first-word null test as IsNonNullFileInfoVectorRef, applied to an owned handle.
        return *(void**)handle != null;
    }

    internal static unsafe NativeBlockBase* CastToNativeBlockBase(NativeBlock31* block)
    {
        return (NativeBlockBase*)block;
    }

    internal static unsafe void NoOpReadBuffer(ReadBuffer* buffer)
    {
    }

    internal static unsafe void NoOpListNode(ListValue* list, ListNode* node)
    {
    }

    internal static unsafe ulong GetMaxElementCountFileInfoVectorRef(FileInfoVectorRef* reference)
    {
        // Returns a fixed element limit that does not depend on the reference.
        // GetMaxElementCountFileInfoVector returns the same value.
        return 85401592933840516ul;
    }

    internal static unsafe SchemaField* InitSchemaFieldWithLocator(SchemaField* field, Core.IServiceLocator* locator)
    {
        // The field's base part is initialized with the locator, so SchemaFieldBase must sit at
        // the start of SchemaField.
        InitSchemaFieldBase((SchemaFieldBase*)field, locator);
        return field;
    }

    internal static unsafe LocatorConsumer* PassThroughLocatorConsumer(LocatorConsumer* consumer, Core.IServiceLocator* locator)
    {
        // The locator is not read and the consumer comes back unchanged.
        return consumer;
    }

    internal static unsafe void AssignFromManagedString(string value, CharBuffer* outputString)
    {
        // A null value becomes the empty string, so StringToHGlobalUni always receives a string
        // and AssignChars is given a length of 0.
        string text = value ?? string.Empty;
        char* chars = (char*)Marshal.StringToHGlobalUni(text).ToPointer();
        // The length comes from the managed Length rather than a terminator, so an embedded '\0'
        // is copied: "a\0b" passes 3.
        ulong length = (ulong)text.Length;
        AssignChars(outputString, chars, length);
        // The unmanaged copy is freed right after AssignChars, so the buffer must already hold its
        // own copy of the characters.
        Marshal.FreeHGlobal((IntPtr)chars);
    }

    internal static unsafe void RequireTracer(IPelnelixTracer condition, sbyte* message)
    {
        // Only a null tracer is rejected. The message is read as a zero-terminated narrow string.
        if (condition == null)
        {
            throw new ArgumentException(new string(message));
        }
    }

    internal static unsafe LocatorPtr* MoveServiceLocatorFromPayloadBlock(LocatorPtr* target, PayloadBlockPtr* source)
    {
        // The source is cleared before the target is written, so when both name the same slot the
        // block ends up back in it. The block pointer is stored in the LocatorPtr slot without
        // conversion, and the target's old pointer is overwritten without release.
        PayloadBlock* block = *(PayloadBlock**)source;
        *(PayloadBlock**)source = null;
        *(PayloadBlock**)target = block;
        return target;
    }

    /// <summary>
    /// Same move rule as MoveServiceLocatorFromPayloadBlock. The target's previous pointer is overwritten
    /// without release.
    /// </summary>
    internal static unsafe LocatorPtr* MoveServiceLocatorHandle(LocatorPtr* target, LocatorPtr* source)
    {
        Enterprise.AI.Interop.ServiceLocator* locator = *(Enterprise.AI.Interop.ServiceLocator**)source;
        *(Enterprise.AI.Interop.ServiceLocator**)source = null;
        *(Enterprise.AI.Interop.ServiceLocator**)target = locator;
        return target;
    }

    internal static unsafe void RequireInfrastructureConfig(InfrastructureConfig condition, sbyte* message)
    {
        // Same null check and message handling as RequireTracer, applied to an
        // InfrastructureConfig.
        if (condition == null)
        {
            throw new ArgumentException(new string(message));
        }
    }

    internal static unsafe uint ReturnRefCountAllocator(NativeAllocator* obj, uint refs, void* context)
    {
        // Each ReturnRefCount method returns refs unchanged and does not read obj or context.
        return refs;
    }

    internal static unsafe NodeIterator* PassThroughIterator(NodeIterator* iterator)
    {
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CopyFileInfoUnnamed(FileInfo* from, FileInfo* to, void* context)
    {
        // Same destination-first call as CopyFileInfoChecked, so true follows every copy that does
        // not throw.
        CopyFileInfoValue(to, from);
        return true;
    }

    internal static unsafe uint ReturnRefCountLocator(Enterprise.AI.Interop.ServiceLocator* obj, uint refs, void* context)
    {
        return refs;
    }

    internal static unsafe ListValue* PassThroughListNode(ListValue* value)
    {
        return value;
    }

    internal static unsafe FileInfo* MoveFileInfoRange(FileInfo* begin, FileInfo* end, FileInfo* output)
    {
        // Returns whatever MoveFileInfoElements returns for the range from begin to end.
        return MoveFileInfoElements(begin, end, output);
    }

    internal static unsafe uint ReturnRefCountAdapter(Enterprise.AI.Interop.EnvironmentAdapter* obj, uint refs, void* context)
    {
        return refs;
    }

    internal static unsafe void FreeNodeStorage(NodeAllocator* allocator, ListNode* node)
    {
        // Frees exactly 40 bytes, which matches one node from AllocateNodeArray(allocator, 1):
        // that call allocates 40 bytes through AllocateMemory. The allocator is not read.
        FreeMemory(node, 40ul);
    }

    internal static unsafe void SwapFileInfoPointers(FileInfo** left, FileInfo** right)
    {
        // Swaps the two pointers; the FileInfo objects themselves do not move.
        FileInfo* temp = *left;
        *left = *right;
        *right = temp;
    }

    internal static unsafe Core.TracerProvider* InitTracerProvider(Core.TracerProvider* provider, TracerPtr* tracer)
    {
        // The provider's storage is used as a TracerPtr, so the tracer ends up in its first field.
        MoveTracer((TracerPtr*)provider, tracer);
        return provider;
    }

    internal static unsafe Core.IServiceRegistry* GetServiceRegistryValue(ServiceRegistryPtr* registry)
    {
        return *(Core.IServiceRegistry**)registry;
    }

    internal static unsafe void DestroyManagedTracerHolder(ManagedTracerPtr* holder)
    {
        Enterprise.AI.Interop.ManagedTracer* tracer = *(Enterprise.AI.Interop.ManagedTracer**)holder;
        // An empty holder is skipped, so calling this on a null slot does nothing. Otherwise the
        // tracer is destroyed before its 24 bytes are freed, and the slot keeps the old address.
        if (tracer != null)
        {
            DestroyManagedTracerValue(tracer);
            FreeMemory(tracer, 24ul);
        }
    }

    internal static unsafe ManagedTracerPtr* SetManagedTracerHolder(ManagedTracerPtr* holder, Enterprise.AI.Interop.ManagedTracer* tracer)
    {
        *(Enterprise.AI.Interop.ManagedTracer**)holder = tracer;
        return holder;
    }

    internal static unsafe PayloadBlock* TakePayloadBlockHandle(PayloadBlockPtr* pointer)
    {
        // Hands ownership to the caller by returning the block and leaving the slot null.
        PayloadBlock* block = *(PayloadBlock**)pointer;
        *(PayloadBlock**)pointer = null;
        return block;
    }

    internal static unsafe PayloadBlock** CastToPayloadBlockPointer(PayloadBlockPtr* pointer)
    {
        // Exposes the slot itself, so writes through the result replace the held block without the
        // move or take rules.
        return (PayloadBlock**)pointer;
    }

    internal static unsafe PayloadBlockPtr* ResetPayloadBlockHandle(PayloadBlockPtr* pointer)
    {
        *(PayloadBlock**)pointer = null;
        return pointer;
    }

    internal static unsafe Enterprise.AI.Interop.ServiceLocator* TakeServiceLocatorHandle(LocatorPtr* handle)
    {
        // Same take rule as TakePayloadBlockHandle: the caller receives the locator and the handle
        // is left empty.
        Enterprise.AI.Interop.ServiceLocator* locator = *(Enterprise.AI.Interop.ServiceLocator**)handle;
        *(Enterprise.AI.Interop.ServiceLocator**)handle = null;
        return locator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsLessUpdateEvents(PointerLess* comparer, IUpdateEvents** left, IUpdateEvents** right)
    {
        // Orders by address, not by contents, and the comparer is not read. Pointers sorted with
        // it keep a stable order for as long as the objects live.
        return *left < *right;
    }

    internal static unsafe ListValue* CastToListValue(NodeDeque* deque)
    {
        return (ListValue*)deque;
    }

    internal static unsafe PointerLess* CastDequeToPointerLess(NodeDeque* deque)
    {
        return (PointerLess*)deque;
    }

    internal static unsafe ListNode* AllocateNodeArray(NodeAllocator* allocator, ulong count)
    {
        // Rejects counts above the limit before multiplying. At the limit, 461168601842738790 × 40
        // = 18446744073709551600, which still fits in a ulong.
        if (count > 461168601842738790ul)
        {
            ThrowLengthError();
        }
        ulong bytes = count * 40ul;
        void* memory;
        // Requests of 4096 bytes or more go to AllocateAligned and smaller ones to AllocateMemory.
        // For example, 100 nodes (4000 bytes) take the small path and 103 nodes (4120 bytes) take
        // the aligned one.
        if (bytes >= 4096ul)
        {
            memory = AllocateAligned(bytes);
        }
        else if (bytes != 0ul)
        {
            memory = AllocateMemory(bytes);
        }
        else
        {
            // A zero count returns null without calling either allocator, so callers must accept
            // null for an empty array.
            memory = null;
        }
        return (ListNode*)memory;
    }

    internal static unsafe IUpdateEvents** PassThroughUpdateEvents(IUpdateEvents** value)
    {
        return value;
    }

    internal static unsafe NativeBlock55* MoveConstructVector(NativeBlock55* target, NativeBlock55* source)
    {
        // The target is initialized before MoveNativeBlock runs, so the move starts from a freshly
        // initialized block rather than whatever the target's memory held.
        InitNativeBlock(target);
        MoveNativeBlock(target, source);
        return target;
    }

    internal static unsafe CharBuffer* AssignFromCStringLength(CharBuffer* buffer, char* text, ulong length)
    {
        // The caller's length is passed through unchanged.
        AssignChars(buffer, text, length);
        return buffer;
    }

    internal static unsafe void* DestroyManagedTracer(Enterprise.AI.Interop.ManagedTracer* tracer, uint flags)
    {
        // Same bit-0 rule as DeleteFileInfoArray, here freeing 24 bytes, the same size
        // DestroyManagedTracerHolder frees.
        DestroyManagedTracerValue(tracer);
        if ((flags & 1u) != 0u)
        {
            FreeMemory(tracer, 24ul);
        }
        return tracer;
    }

    internal static unsafe void NoOpTracerDeleter(TracerDeleter* deleter)
    {
    }

    internal static unsafe Core.IServiceRegistry* GetServiceRegistryValueAlt(ServiceRegistryPtr* registry)
    {
        return *(Core.IServiceRegistry**)registry;
    }

    internal static unsafe PayloadBlock* ExchangePayloadBlockPointer(PayloadBlock** value, PayloadBlock* newValue)
    {
        // Returns the old block and installs the new one; neither is released.
        PayloadBlock* old = *value;
        *value = newValue;
        return old;
    }

    internal static unsafe Enterprise.AI.Interop.ServiceLocator* ExchangeServiceLocatorPointer(Enterprise.AI.Interop.ServiceLocator** value, Enterprise.AI.Interop.ServiceLocator* newValue)
    {
        // Same exchange rule as ExchangePayloadBlockPointer, applied to a locator slot.
        Enterprise.AI.Interop.ServiceLocator* old = *value;
        *value = newValue;
        return old;
    }

    internal static unsafe PointerLess* CastHolderToPointerLess(ComparatorHolder* holder)
    {
        return (PointerLess*)holder;
    }

    internal static unsafe ulong GetMaxElementCountFileInfoVector(NativeBlock55* block)
    {
        // Fixed limits, as with the FileInfoVectorRef variant; the block is not read.
        return 85401592933840516ul;
    }

    internal static unsafe ulong GetMaxElementCountNativeBlock31(NativeBlock31* block)
    {
        return 384307168202282325ul;
    }

    internal static unsafe NativeBlockBase* CastToNativeBlockBaseAlt(NativeBlock31* block)
    {
        return (NativeBlockBase*)block;
    }

    internal static unsafe void NoOpDetailTag(Core.detail.DetailTag* tag)
    {
    }

    internal static unsafe char* AllocHGlobalUni(string value)
    {
        // The caller owns the returned buffer and must release it with Marshal.FreeHGlobal. A null
        // value yields a null pointer.
        return (char*)Marshal.StringToHGlobalUni(value).ToPointer();
    }

    internal static unsafe ServiceRegistryPtr* MoveServiceRegistry(ServiceRegistryPtr* target, ServiceRegistryPtr* source)
    {
        // Same clear-then-write order as MoveServiceLocatorFromPayloadBlock, so a move onto the
        // same slot keeps the registry.
        Core.IServiceRegistry* registry = *(Core.IServiceRegistry**)source;
        *(Core.IServiceRegistry**)source = null;
        *(Core.IServiceRegistry**)target = registry;
        return target;
    }

    internal static unsafe PayloadBlockPtr* MovePayloadBlockPointer(PayloadBlockPtr* target, PayloadBlockPtr* source)
    {
        // Same move rule, between two PayloadBlockPtr slots.
        PayloadBlock* block = *(PayloadBlock**)source;
        *(PayloadBlock**)source = null;
        *(PayloadBlock**)target = block;
        return target;
    }

    internal static unsafe LocatorPtr* AttachPayloadBlockToLocatorHandle(LocatorPtr* target, attach_ref_t tag, PayloadBlock* block)
    {
        *(PayloadBlock**)target = block;
        return target;
    }

    internal static unsafe LocatorPtr* AttachLocatorToHandle(LocatorPtr* target, attach_ref_t tag, Enterprise.AI.Interop.ServiceLocator* locator)
    {
        *(Enterprise.AI.Interop.ServiceLocator**)target = locator;
        return target;
    }

    internal static unsafe void NoOpNodeRange(NodeIterator* first, NodeIterator* last)
    {
    }

    internal static unsafe void FreeNodeStorageAlt(NodeAllocator* allocator, ListNode* node)
    {
        // Same 40-byte free as FreeNodeStorage.
        FreeMemory(node, 40ul);
    }

    internal static unsafe UpdateInfo* PassThroughUpdateInfo(UpdateInfo* value)
    {
        return value;
    }

    internal static unsafe FileInfo* PassThroughFileInfo(FileInfo* value)
    {
        return value;
    }

    internal static unsafe void DestroyVectorRange(Core.vector_detail.VectorBlock08* block, CharBuffer* pointer, ulong count)
    {
        // The count only decides whether anything runs: 0 destroys nothing. Otherwise the range is
        // bounded by pointer and by the first element stored in the block.
        if (count != 0ul)
        {
            CharBuffer* first = *(CharBuffer**)block;
            DestroyStringRange((StringBase*)pointer, (StringBase*)first);
        }
    }

    internal static unsafe FileInfo* MoveFileInfoRangeAlt(FileInfo* begin, FileInfo* end, FileInfo* output)
    {
        // Same delegation as MoveFileInfoRange.
        return MoveFileInfoElements(begin, end, output);
    }

    internal static unsafe ListNode* ExchangeNodePointer(ListNode** value, ListNode** newValue)
    {
        // Reads through newValue, so the slot receives the node that newValue points at, and
        // newValue itself is unchanged.
        ListNode* old = *value;
        *value = *newValue;
        return old;
    }

    internal static unsafe IUpdateEvents** PassThroughUpdateEventsAlt(IUpdateEvents** value)
    {
        return value;
    }

    internal static unsafe void NoOpUpdateEventsPtr(NodeAllocator* allocator, IUpdateEvents** pointer)
    {
    }

    internal static unsafe FileInfo** PassThroughFileInfoPointer(FileInfo** value)
    {
        return value;
    }

    internal static unsafe TracerPtr* PassThroughTracer(TracerPtr* value)
    {
        return value;
    }

    internal static unsafe ListValue* PassThroughListNodeAlt(ListValue* value)
    {
        return value;
    }

    internal static ulong ComputeNodeBytes(ulong count)
    {
        // Same limit as AllocateNodeArray, without allocating: 10 nodes give 400 bytes.
        if (count > 461168601842738790ul)
        {
            ThrowLengthError();
        }
        return count * 40ul;
    }

    internal static unsafe uint ReturnRefCountSubscription(Enterprise.Pelnelix.Common.UpdateEventsSubscription* obj, uint refs, void* context)
    {
        return refs;
    }

    internal static unsafe uint ReturnRefCountTracer(Enterprise.AI.Interop.PelnelixTracer* obj, uint refs, void* context)
    {
        return refs;
    }

    internal static unsafe void ClearKeyBlockPointer(KeyBlock* block)
    {
        *(void**)block = null;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNonNullKeyCache(KeyCache* cache)
    {
        // First-word null tests, like IsNonNullOwnedHandle.
        return *(void**)cache != null;
    }

    internal static unsafe void ClearKeyFramePointer(KeyFrame* frame)
    {
        *(void**)frame = null;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNonNullKeyGate(KeyGate* gate)
    {
        return *(void**)gate != null;
    }

    internal static unsafe void DestroyFirstSharedState(FirstSharedState* state)
    {
        // Both DestroySharedState variants destroy through the SharedStateBase view, so the base
        // must sit at the start of each state.
        DestroySharedState((SharedStateBase*)state);
    }

    internal static unsafe IUpdateEvents** PassThroughUpdateEventsBase(IUpdateEvents** value)
    {
        return value;
    }

    internal static unsafe uint* GetUintPointerFromCursor(UintCursor* cursor)
    {
        // Reads the uint pointer held in the cursor's first word.
        return *(uint**)cursor;
    }

    internal static unsafe Core.IServiceRegistry* TakeServiceRegistryHandle(ServiceRegistryPtr* registry)
    {
        // Take rule: the registry passes to the caller and the slot becomes null.
        Core.IServiceRegistry* value = *(Core.IServiceRegistry**)registry;
        *(Core.IServiceRegistry**)registry = null;
        return value;
    }

    internal static unsafe Core.IServiceRegistry** CastToServiceRegistryPointer(ServiceRegistryPtr* registry)
    {
        return (Core.IServiceRegistry**)registry;
    }

    internal static unsafe ServiceRegistryPtr* ResetServiceRegistryHandle(ServiceRegistryPtr* registry)
    {
        *(Core.IServiceRegistry**)registry = null;
        return registry;
    }

    internal static unsafe void DestroySecondSharedState(SecondSharedState* state)
    {
        DestroySharedState((SharedStateBase*)state);
    }

    internal static unsafe Core.IServiceRegistry* ExchangeServiceRegistryPointer(Core.IServiceRegistry** value, Core.IServiceRegistry* newValue)
    {
        // Returns the old registry and installs the new one; neither is released.
        Core.IServiceRegistry* old = *value;
        *value = newValue;
        return old;
    }

    internal static unsafe ulong GetMaxDequeSize(NodeDeque* deque)
    {
        // Same limit as the overflow check in AllocateNodeArray and ComputeNodeBytes, so a size
        // reported here always passes that check.
        return 461168601842738790ul;
    }

    internal static unsafe NodeAllocator* CastDequeToNodeAllocator(NodeDeque* deque)
    {
        return (NodeAllocator*)deque;
    }

    internal static unsafe ulong GetMaxAllocSize(NodeAllocator* allocator)
    {
        return 461168601842738790ul;
    }

    internal static unsafe NodeAllocator* CastHolderToNodeAllocatorAlt(AllocatorHolder* holder)
    {
        return (NodeAllocator*)holder;
    }

    internal static unsafe IUpdateEvents** PassThroughUpdateEventsRef(IUpdateEvents** value)
    {
        return value;
    }

    internal static unsafe ConstNodeIterator* PassThroughIteratorBase(ConstNodeIterator* value)
    {
        return value;
    }

    internal static unsafe bool* PassThroughBoolPointer(bool* value)
    {
        return value;
    }

    internal static unsafe ListNode** PassThroughNodePointer(ListNode** value)
    {
        return value;
    }

    internal static unsafe char* IntPtrToCharPointer(IntPtr intPtr)
    {
        // Converts the address only; no characters are copied or freed.
        return (char*)intPtr.ToPointer();
    }

    internal static unsafe ServiceRegistryPtr* AttachRegistryToHandle(ServiceRegistryPtr* target, attach_ref_t tag, Core.IServiceRegistry* registry)
    {
        *(Core.IServiceRegistry**)target = registry;
        return target;
    }

    internal static unsafe PayloadBlockPtr* AttachPayloadBlockToHandle(PayloadBlockPtr* target, attach_ref_t tag, PayloadBlock* block)
    {
        *(PayloadBlock**)target = block;
        return target;
    }

    internal static unsafe Enterprise.AI.Interop.ServiceLocator* CastPayloadBlockToLocatorPointer(PayloadBlock* block)
    {
        // Reinterprets the block's address as a locator without adjusting it.
        return (Enterprise.AI.Interop.ServiceLocator*)block;
    }

    internal static unsafe Enterprise.AI.Interop.ServiceLocator* PassThroughServiceLocator(Enterprise.AI.Interop.ServiceLocator* locator)
    {
        return locator;
    }

    internal static unsafe void NoOpNodePointer(ListNode** node)
    {
    }

    internal static unsafe FileInfo* MoveFileInfoRangeBeta(FileInfo* begin, FileInfo* end, FileInfo* output)
    {
        // Uses MoveFileInfoUnchecked, whereas MoveFileInfoRange uses MoveFileInfoElements.
        return MoveFileInfoUnchecked(begin, end, output);
    }

    internal static unsafe CharBuffer* MoveStringRange(CharBuffer* begin, CharBuffer* end, CharBuffer* output)
    {
        // Returns whatever MoveCharBuffers returns for the range from begin to end.
        return MoveCharBuffers(begin, end, output);
    }

    internal static unsafe void SwapStringPointers(CharBuffer** left, CharBuffer** right)
    {
        // Swaps the pointers; the buffers stay where they are.
        CharBuffer* temp = *left;
        *left = *right;
        *right = temp;
    }

    internal static unsafe ListNode** PassThroughNodePointerAlt(ListNode** value)
    {
        return value;
    }

    internal static unsafe ListNode* ExchangeNodePointerAlt(ListNode** value, void** newValue)
    {
        // newValue is read as a generic pointer and its target is reinterpreted as a ListNode.
        ListNode* old = *value;
        *value = (ListNode*)*newValue;
        return old;
    }

    internal static uint GetSerializationBufferSize()
    {
        // Returns a fixed size that does not depend on any state.
        return 73728u;
    }

    internal static unsafe Core.SerVectorHelper* GetNullSerVectorHelper()
    {
        return null;
    }

    internal static uint ReturnZeroA()
    {
        return 0u;
    }

    internal static unsafe Core.SerVectorHelper* GetNullSerVectorHelperAlt()
    {
        return null;
    }

    internal static uint ReturnZeroB()
    {
        return 0u;
    }

    internal static unsafe int ReturnZeroNullHelper(NullHelper* helper)
    {
        return 0;
    }

    internal static unsafe int GetSerializedSize(FileInfoVectorHelper* helper, uint* size)
    {
        // A null size gets a negative code, which check_succeeded_pelnelix would treat as failure.
        // Success writes 216 and returns 0. The helper is not read.
        if (size == null)
        {
            return -2147483578;
        }
        *size = 216;
        return 0;
    }

    internal static unsafe int GetDescriptorFromVector(FileInfoVectorHelper* helper, Core.SerObjDescriptor** descriptor)
    {
        return GetItemDescriptor(descriptor);
    }

    internal static unsafe int GetVectorItem(FileInfoVectorHelper* helper, void* vector, uint index, void** item)
    {
        // Delegates directly to GetItemAt; no index check is made here.
        return GetItemAt(vector, index, item);
    }

    internal static unsafe int ResizeSerVector(FileInfoVectorHelper* helper, void* vector, uint size)
    {
        // A null vector gets the same negative code as GetSerializedSize. Otherwise ResizeVector's
        // result is returned as is.
        if (vector == null)
        {
            return -2147483578;
        }
        return ResizeVector((NativeBlock55*)vector, size);
    }

    internal static unsafe int GetSerializedSizeAlt(uint* size)
    {
        // Same contract as GetSerializedSize, without the helper argument.
        if (size == null)
        {
            return -2147483578;
        }
        *size = 216;
        return 0;
    }

    internal static unsafe int ResizeSerVectorAlt(void* vector, uint size)
    {
        // Same null rule as ResizeSerVector.
        if (vector == null)
        {
            return -2147483578;
        }
        return ResizeVector((NativeBlock55*)vector, size);
    }

    internal static unsafe bool* PassThroughBoolPointerAlt(bool* value)
    {
        return value;
    }

    internal static unsafe void AssignUpdateEventsPointer(NodeAllocator* allocator, IUpdateEvents** pointer, IUpdateEvents** value)
    {
        *pointer = *value;
    }

    internal static unsafe void AssignNodePointer(ListNode** target, ListNode** value)
    {
        *target = *value;
    }

    internal static unsafe ListNode** PassThroughNodePointerBeta(ListNode** value)
    {
        return value;
    }

    internal static unsafe Core.IServiceRegistry* PassThroughServiceRegistry(Core.IServiceRegistry* registry)
    {
        return registry;
    }

    internal static unsafe uint* CastToUintPointer(Holders.UintBox* box)
    {
        return (uint*)box;
    }

    internal static unsafe PayloadBlock* PassThroughPayloadBlock(PayloadBlock* block)
    {
        return block;
    }

    internal static unsafe Enterprise.AI.Interop.ServiceLocator* CastPayloadBlockToLocatorTagged(IntegralTag tag, PayloadBlock* block, Core.mpl_v2.LocatorTag kind)
    {
        // The tag and kind are not read, and the address is reinterpreted unchanged.
        return (Enterprise.AI.Interop.ServiceLocator*)block;
    }

    internal static unsafe Enterprise.AI.Interop.ServiceLocator* PassThroughLocatorTagged(IntegralTag tag, Enterprise.AI.Interop.ServiceLocator* locator, Core.mpl_v2.LocatorTag kind)
    {
        return locator;
    }

    internal static unsafe FileInfo* MoveFileInfoRangeGamma(FileInfo* begin, FileInfo* end, FileInfo* output)
    {
        return MoveFileInfoUnchecked(begin, end, output);
    }

    internal static unsafe CharBuffer* MoveStringRangeAlt(CharBuffer* begin, CharBuffer* end, CharBuffer* output)
    {
        return MoveCharBuffers(begin, end, output);
    }

    internal static unsafe void DestroyFileInfoPtr(FileInfo* fileInfo)
    {
        // Destroys in place without freeing, unlike DeleteFileInfoArray with bit 0 set.
        DestroyFileInfoValue(fileInfo);
    }

    internal static unsafe void MoveFileInfoObject(FileInfo* output, FileInfo* input)
    {
        MoveFileInfoValue(output, input);
    }

    internal static unsafe Core.IServiceLocator** PassThroughLocatorPointer(Core.IServiceLocator** value)
    {
        return value;
    }

    internal static unsafe int GetVectorElementPointer(NativeBlock55* container, uint index, void** item)
    {
        *item = (byte*)*(void**)container + index * 216L;
        return 0;
    }

    internal static unsafe FileInfo* GetVectorEndFileInfo(NativeBlock55* block, ulong count)
    {
        // Gives the address just past count elements: count 2 is 432 bytes past the data pointer.
        return (FileInfo*)((byte*)*(void**)block + count * 216ul);
    }

    internal static unsafe void NoOpDetailTagAlt(Core.detail.DetailTag* tag)
    {
    }

    internal static unsafe uint* GetUintFromIterator(IteratorTag tag, uint** iterator)
    {
        // The tag is not read; the result is the pointer the iterator holds.
        return *iterator;
    }

    internal static unsafe Core.IServiceRegistry* PassThroughRegistryTagged(IntegralTag tag, Core.IServiceRegistry* registry, Core.mpl_v2.RegistryTag kind)
    {
        return registry;
    }

    internal static unsafe uint* CastToUintPointerAlt(Holders.UintBox* box)
    {
        return (uint*)box;
    }

    internal static unsafe PayloadBlock* PassThroughPayloadBlockTagged(IntegralTag tag, PayloadBlock* block, Core.mpl_v2.PayloadTag kind)
    {
        return block;
    }

    internal static unsafe void CopyFileInfoRange(FileInfo* output, FileInfo* input)
    {
        // Copies one element from input into output, destination first.
        CopyFileInfoElement(output, input);
    }

    internal static unsafe FileInfo* PassThroughFileInfoAlt(FileInfo* value)
    {
        return value;
    }

    internal static unsafe uint* CastToUintPointerBeta(Holders.UintBox* box)
    {
        return (uint*)box;
    }

    internal static unsafe void DestroyFileInfoRange(FileInfo* begin, FileInfo* end)
    {
        // Both DestroyFileInfoRange variants forward the range from begin to end to
        // DestroyFileInfoElements unchanged.
        DestroyFileInfoElements(begin, end);
    }

    internal static unsafe void DestroyFileInfoRangeAlt(FileInfo* begin, FileInfo* end)
    {
        DestroyFileInfoElements(begin, end);
    }

    internal static unsafe void* GetNullRefCountBase(_Ref_count_base* counter, type_info* type)
    {
        // Always returns null, whatever the type.
        return null;
    }

    [SpecialName]
    internal static unsafe ServiceLocatorRef* CopyServiceLocatorHolder(ServiceLocatorRef* target, ServiceLocatorRef* source)
    {
        // The source keeps its locator, unlike the Move methods, so both holders now refer to the
        // same locator. The target is attached through AttachServiceLocator with the static
        // attachReference tag.
        Core.IServiceLocator* locator = *(Core.IServiceLocator**)source;
        AttachServiceLocator(target, attachReference, locator);
        return target;
    }

    internal static unsafe Core.vector_detail.inserter_default_1_t* PassThroughInserter(Core.vector_detail.inserter_default_1_t* inserter)
    {
        return inserter;
    }

    internal static unsafe void* DestroyStringWithFree(CharBuffer* buffer, uint flags)
    {
        // Same bit-0 rule as DeleteFileInfoArray; here the buffer's 48 bytes are freed.
        DestroyCharBuffer(buffer);
        if ((flags & 1u) != 0u)
        {
            FreeMemory(buffer, 48ul);
        }
        return buffer;
    }

    internal static unsafe void DestroyStringValue(CharBuffer* buffer)
    {
        // Destroys the buffer's contents in place without freeing its 48 bytes.
        DestroyCharBuffer(buffer);
    }

    internal static unsafe CharBuffer** PassThroughStringPointer(CharBuffer** value)
    {
        return value;
    }
}
