/*
 * Holds the module's static start-up state and the routines that set it up and tear it down.
 * RunStartupPhases prepares the domain exit table, computes six limits, runs default-domain set-up
 * only when it is needed, marks the module initialized and attaches the uninitializer.
 * InitializeProcess prepares the process exit table and then raises the process and native flags.
 * Functions go into the exit tables through _atexit_helper; _app_exit_callback and _exit_callback
 * hand the domain and process tables to RunExitTable. The three Construct methods each place a
 * root 4 bytes into a native object. The lock is shared: every table set-up takes a reference, and
 * every table run gives one back.
 */
using System;
using System.Runtime.InteropServices;

// Module1: the start-up state and phases, the module lock's handle, the exit tables' runs and
// the native objects' constructors that R__FREE.c.cs calls.

internal partial class Module1 {
    /// <summary>
    /// FixedAddressValueType keeps the address of each of these statics fixed for its lifetime, so
    /// callers can pin them with fixed and pass their addresses on.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static bool processPartInitialized;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static bool processInitialized;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static bool nativePartInitialized;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static bool nativeRuntimeStarted;
    /// <summary>
    /// ModuleState.Start sets this to 0 before each start.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int moduleCount;
    /// <summary>
    /// The process table's size, begin and end. Begin and end are stored encoded and are decoded
    /// before use. RunExitTable sets all three back to null and 0.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static uint __exit_list_size_m;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe void** __onexitbegin_m;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe void** __onexitend_m;
    /// <summary>
    /// InitLimitA to InitLimitF set these in order during start-up. The tests expect A and D to
    /// equal ProcessorCount − 1 and the other four ProcessorCount − 2.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static uint limitA;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static uint limitB;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static uint limitC;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static uint limitD;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static uint limitE;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static uint limitF;
    /// <summary>
    /// Starts at uint.MaxValue. IsOutsideDllMain returns true for uint.MaxValue and 2 and false for
    /// 0 and 1.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static uint __native_dllmain_reason = uint.MaxValue;
    /// <summary>
    /// The field defaults to __eUninitialized, the enum's zero member. InitializeProcess moves it
    /// to __eInitialized, and it is back at __eUninitialized after DomainUnload.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static __enative_startup_state __native_startup_state;

    /// <summary>
    /// Initialize's start-up phases in order. DomainUnload does nothing until initialized is set.
    /// </summary>
    internal static unsafe void RunStartupPhases(CrtImplementationDetails.LanguageSupport* self) {
        // Prepares the domain exit table first; the lock reference this takes is given back when
        // that table is run.
        _initatexit_app_domain();
        InitLimitA();
        InitLimitB();
        InitLimitC();
        InitLimitD();
        InitLimitE();
        InitLimitF();
        // IsInitializationNeeded is false after a complete start and true again after
        // DomainUnload.
        if (IsInitializationNeeded()) {
            InitializeDefaultDomain(self);
        }
        // Set before the uninitializer is attached, so an unload event raised as soon as the
        // handler is in place already sees the module as started.
        initialized = 1;
        InitializeUninitializer(self);
    }

    /// <summary>
    /// The process-wide part of start-up: the process exit table, then the flags that mark the
    /// process part and the native part ready. nativeRuntimeStarted makes ExitCallback close the
    /// native runtime.
    /// </summary>
    internal static void InitializeProcess() {
        // If _initatexit_m throws, none of the flags below are set and all stay false.
        _initatexit_m();
        processPartInitialized = true;
        nativePartInitialized = true;
        __native_startup_state = __enative_startup_state.__eInitialized;
        nativeRuntimeStarted = true;
        processInitialized = true;
    }

    /// <summary>
    /// U1 marshals the bool as a single byte for native callers. Both of these checks always return
    /// true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasProcessPart() {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasNativePart() {
        return true;
    }

    internal static unsafe void RunLastModuleExit() {
        ExitCallback(null);
    }

    /// <summary>
    /// GCHandle.Alloc makes a normal handle that keeps value alive. Its IntPtr is kept as a raw
    /// pointer in lockHandle until FreeLockHandle.
    /// </summary>
    internal static unsafe void AllocLockHandle(object value) {
        lockHandle = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToPointer();
    }

    /// <summary>
    /// GetLockObject hands back the handle boxed. A null result means no lock exists, and the
    /// method then returns null instead of unboxing.
    /// </summary>
    internal static object GetLockTarget() {
        ValueType lockObject = GetLockObject();
        if (lockObject == null) {
            return null;
        }
        return ((GCHandle)lockObject).Target;
    }

    /// <summary>
    /// A handle must exist, because unboxing a null result throws NullReferenceException.
    /// lockHandle is cleared after Free so it never keeps a freed handle's value.
    /// </summary>
    internal static unsafe void FreeLockHandle() {
        ((GCHandle)GetLockObject()).Free();
        lockHandle = null;
    }

    /// <summary>
    /// Runs the domain table, which DomainUnload uses and the tests call directly.
    /// </summary>
    internal static unsafe void _app_exit_callback() {
        RunExitTable(ref __exit_list_size_app_domain, ref __onexitend_app_domain, ref __onexitbegin_app_domain);
    }

    /// <summary>
    /// Runs the process table that _initatexit_m prepared.
    /// </summary>
    internal static unsafe void _exit_callback() {
        RunExitTable(ref __exit_list_size_m, ref __onexitend_m, ref __onexitbegin_m);
    }

    /// <summary>
    /// Calls each registered function from the last to the first, frees the table and releases
    /// the lock reference its set-up took. A table that was never set up is left alone.
    /// </summary>
    internal static unsafe void RunExitTable(ref uint listSize, ref void** onexitEnd, ref void** onexitBegin) {
        void** exitBegin;
        void** exitEnd;
        // Also skips TermLock, so a table that never took a lock reference gives none back.
        if (onexitBegin == null) {
            return;
        }
        // The stored pointers are encoded, and DecodePointer returns the real addresses.
        exitBegin = (void**)DecodePointer(onexitBegin);
        exitEnd = (void**)DecodePointer(onexitEnd);
        // Walks from end down to begin. A table holding f1, f2 and f3 calls f3, then f2, then f1.
        // If a function throws, the walk stops before the table is freed.
        while (exitEnd > exitBegin) {
            exitEnd = exitEnd - 1;
            ((delegate*<void>)*exitEnd)();
        }
        // The table memory must come from Marshal.AllocHGlobal, which pairs with FreeHGlobal.
        Marshal.FreeHGlobal(new IntPtr(exitBegin));
        // With begin null again, a second run of the same table returns at the null check, so a
        // repeated DomainUnload calls nothing twice.
        onexitBegin = null;
        onexitEnd = null;
        listSize = 0;
        TermLock();
    }

    /// <summary>
    /// The root is created at offset 4 and self is returned, so a caller can use the result of
    /// construction directly.
    /// </summary>
    internal static unsafe ixtador.external.impl.MethodArgumentsImpl* ConstructMethodArgumentsImpl(ixtador.external.impl.MethodArgumentsImpl* self) {
        CreateArrayRoot((ArrayRoot*)((nint)self + 4));
        return self;
    }

    internal static unsafe ixtador.external.impl.CalculateMatrixImpl* ConstructCalculateMatrixImpl(ixtador.external.impl.CalculateMatrixImpl* self) {
        CreateCalculateMatrixRoot((CalculateMatrixRoot*)((nint)self + 4));
        return self;
    }

    internal static unsafe ixtador.external.impl.UpdateStressesImpl* ConstructUpdateStressesImpl(ixtador.external.impl.UpdateStressesImpl* self) {
        CreateUpdateStressesRoot((UpdateStressesRoot*)((nint)self + 4));
        return self;
    }

    /// <summary>
    /// A Type and a TypeRoot are both 4 bytes, so the Type's bytes are freed as its root.
    /// </summary>
    internal static unsafe void ReleaseType(ixtador.external.Type* self) {
        FreeTypeRoot((TypeRoot*)self);
    }
}
