/*
 * Tests start-up, the exit tables and the lock using xUnit. Module1's state is static and shared
 * across the class, so each test either starts through ModuleState or runs the tables it opened to
 * give back their lock references. Callbacks record themselves in one static list, which every
 * test clears first and whose order is then asserted. xUnit runs the tests of one class one after
 * another by default, and these tests depend on that. One test creates a second AppDomain to check
 * that a real domain unload runs the module's callbacks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

public unsafe class ModuleTests {
    /// <summary>
    /// Static, because the callbacks are static methods taken as function pointers and cannot
    /// capture anything.
    /// </summary>
    static readonly List<string> calls = new List<string>();

    static void DomainCallbackOne() => calls.Add("domain 1");
    static void DomainCallbackTwo() => calls.Add("domain 2");
    static void DomainCallbackThree() => calls.Add("domain 3");
    static void ProcessCallback() => calls.Add("process");
    static void Counted() => calls.Add("counted");
    /// <summary>
    /// Makes the domain table throw while Cleanup runs it.
    /// </summary>
    static void Throwing() => throw new InvalidOperationException("callback failed");

    [Fact]
    public void StartUpRunsEveryPhaseAndDomainUnloadRunsTheExitCallbacks() {
        CrtImplementationDetails.LanguageSupport self;
        calls.Clear();
        ModuleState.Start(&self);
        Assert.Equal(1, Module1.initialized);
        Assert.True(Module1.__onexitbegin_app_domain != null);
        Assert.True(Module1.__onexitbegin_m != null);
        // On 8 processors limitA is 7 and limitF is 6.
        Assert.Equal((uint)(Environment.ProcessorCount - 1), Module1.limitA);
        Assert.Equal((uint)(Environment.ProcessorCount - 2), Module1.limitF);
        Assert.True(Module1.IsProcessInitialized());
        Assert.False(Module1.IsInitializationNeeded());
        // After start, the bytes of self read as a message root holding the load-failure message.
        Assert.Equal("The C++ module failed to load during registration for the unload events.\n", Module1.GetMessageRoot((MessageRoot*)&self));
        Assert.Equal(0, ModuleState.RegisterOnProcessTable(&ProcessCallback));
        Assert.Equal(0, ModuleState.RegisterOnDomainTable(&DomainCallbackOne));
        Assert.Equal(0, ModuleState.RegisterOnDomainTable(&DomainCallbackTwo));

        // The second call finds both tables already freed, so no callback runs twice.
        Module1.DomainUnload(null, EventArgs.Empty);
        Module1.DomainUnload(null, EventArgs.Empty);

        // The domain table runs last-first, followed by the process table.
        Assert.Equal(new[] { "domain 2", "domain 1", "process" }, calls);
        Assert.True(Module1.__onexitbegin_app_domain == null);
        Assert.True(Module1.__onexitbegin_m == null);
        // Both tables have given back their lock references, so no lock remains.
        Assert.False(Module1.IsLockCreated());
        Assert.True(Module1.IsInitializationNeeded());
        Assert.Equal(__enative_startup_state.__eUninitialized, Module1.__native_startup_state);
        Module1.DestroyLanguageSupport(&self);
    }

    [Fact]
    public void DomainUnloadBeforeStartUpDoesNothing() {
        calls.Clear();
        // Both resets leave initialized unset, so the DomainUnload below ignores the table that is
        // filled here.
        Module1.ResetInitialized();
        Module1.ResetUninitialized();
        Module1._initatexit_app_domain();
        ModuleState.RegisterOnDomainTable(&DomainCallbackOne);

        Module1.DomainUnload(null, EventArgs.Empty);

        Assert.Empty(calls);
        // Running the table directly still calls the function, and it also frees the table and its
        // lock reference.
        Module1._app_exit_callback();
        Assert.Equal(new[] { "domain 1" }, calls);
    }

    [Fact]
    public void UnloadingTheDomainRunsTheModulesExitCallbacks() {
        string marker = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        // AppDomain.CreateDomain needs .NET Framework. The new domain has its own copy of
        // Module1's statics, so the module is started again inside it.
        AppDomain domain = AppDomain.CreateDomain("host", null, AppDomain.CurrentDomain.SetupInformation);
        // The path travels as domain data because the callback runs inside the other domain.
        domain.SetData("marker", marker);
        domain.DoCallBack(StartModuleAndRegisterMarker);
        // Nothing is written yet, because the callback only runs when the domain unloads.
        Assert.False(File.Exists(marker));

        AppDomain.Unload(domain);

        Assert.Equal("unloaded", File.ReadAllText(marker));
        File.Delete(marker);
    }

    static void StartModuleAndRegisterMarker() {
        CrtImplementationDetails.LanguageSupport self;
        ModuleState.Start(&self);
        ModuleState.RegisterOnDomainTable(&WriteMarker);
    }

    /// <summary>
    /// Runs inside the host domain, so it reads the path that was stored there.
    /// </summary>
    static void WriteMarker() => File.WriteAllText((string)AppDomain.CurrentDomain.GetData("marker"), "unloaded");

    [Fact]
    public void CleanupKeepsTheFirstCauseWhenAnExitCallbackThrows() {
        CrtImplementationDetails.LanguageSupport self;
        CrtImplementationDetails.LanguageSupport* support = Module1.ConstructLanguageSupport(&self);
        Exception first = new Exception("start-up failed");
        Module1._initatexit_app_domain();
        ModuleState.RegisterOnDomainTable(&Throwing);

        // Cleanup runs the domain table and Throwing fails. The resulting exception keeps the
        // start-up error as InnerException and the callback's error as NestedException.
        var thrown = Assert.Throws<CrtImplementationDetails.ModuleLoadExceptionHandlerException>(() => Module1.Cleanup(support, first));

        Assert.Same(first, thrown.InnerException);
        Assert.IsType<InvalidOperationException>(thrown.NestedException);
        // The throw left the table unfreed. Setting end equal to begin empties it, so the next run
        // calls nothing and frees the memory and the lock reference.
        Module1.__onexitend_app_domain = Module1.__onexitbegin_app_domain;
        Module1._app_exit_callback();
        Module1.DestroyLanguageSupport(&self);
    }

    [Fact]
    public void ExitTableRunsItsCallbacksLastFirstAndReleasesTheLock() {
        calls.Clear();
        Module1._initatexit_app_domain();
        Assert.True(Module1.IsLockCreated());
        // The stored pointer is encoded, so decoding it gives a different value.
        Assert.True(Module1.DecodePointer(Module1.__onexitbegin_app_domain) != Module1.__onexitbegin_app_domain);
        Assert.Equal(0, ModuleState.RegisterOnDomainTable(&DomainCallbackOne));
        Assert.Equal(0, ModuleState.RegisterOnDomainTable(&DomainCallbackTwo));
        Assert.Equal(0, ModuleState.RegisterOnDomainTable(&DomainCallbackThree));

        Module1._app_exit_callback();

        // Registered in the order 1, 2, 3, run in the order 3, 2, 1. The size is 0 afterwards.
        Assert.Equal(new[] { "domain 3", "domain 2", "domain 1" }, calls);
        Assert.Equal(0U, Module1.__exit_list_size_app_domain);
        Assert.False(Module1.IsLockCreated());
    }

    [Fact]
    public void RegistrationFailsWithoutAFunctionOrALock() {
        // Expects every earlier test to have given its lock back; without a lock, registration
        // returns -1.
        Assert.False(Module1.IsLockCreated());
        Assert.Equal(-1, ModuleState.RegisterOnDomainTable(&Counted));

        Module1._initatexit_app_domain();
        // A null function is refused even while a lock exists. The run afterwards releases that
        // lock.
        Assert.Equal(-1, ModuleState.RegisterOnDomainTable(null));
        Module1._app_exit_callback();
    }

    [Fact]
    public void MoreThan32RegistrationsGrowTheTableAndAllRun() {
        calls.Clear();
        Module1._initatexit_m();
        // 40 registrations plus one more makes 41, which is past the first 32 entries, so the
        // table must grow.
        for (int i = 0; i < 40; i++) {
            Assert.Equal(0, ModuleState.RegisterOnProcessTable(&Counted));
        }
        ModuleState.RegisterOnProcessTable(&ProcessCallback);
        Assert.True(Module1.__exit_list_size_m > 32U);

        Module1._exit_callback();

        Assert.Equal(41, calls.Count);
        // ProcessCallback was registered last, so it runs first.
        Assert.Equal("process", calls[0]);
    }

    [Fact]
    public void LockLivesUntilEveryInitLockIsMatched() {
        // InitLock is counted. After two InitLock calls the first TermLock leaves the lock usable,
        // and only the second one removes it.
        Assert.True(Module1.InitLock());
        Assert.True(Module1.InitLock());
        Module1.TermLock();
        Assert.True(Module1.TryEnterLock());
        Assert.True(Module1.TryExitLock());
        Module1.TermLock();
        Assert.False(Module1.IsLockCreated());
        Assert.False(Module1.TryEnterLock());
    }
}
