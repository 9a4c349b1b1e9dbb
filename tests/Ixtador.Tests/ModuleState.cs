using System;

/// <summary>
/// Starts the module as its host does and registers exit callbacks on its tables. Module1's state
/// is static, so each test that starts the module begins from a module that is not started.
/// </summary>
internal static unsafe class ModuleState {
    internal static void Start(CrtImplementationDetails.LanguageSupport* self) {
        Module1.ResetInitialized();
        Module1.ResetUninitialized();
        Module1.moduleCount = 0;
        Module1.ConstructLanguageSupport(self);
        Module1.Initialize(self);
    }

    internal static int RegisterOnDomainTable(delegate*<void> func) {
        fixed (uint* size = &Module1.__exit_list_size_app_domain)
        fixed (void*** end = &Module1.__onexitend_app_domain)
        fixed (void*** begin = &Module1.__onexitbegin_app_domain) {
            return Module1._atexit_helper(func, size, end, begin);
        }
    }

    internal static int RegisterOnProcessTable(delegate*<void> func) {
        fixed (uint* size = &Module1.__exit_list_size_m)
        fixed (void*** end = &Module1.__onexitend_m)
        fixed (void*** begin = &Module1.__onexitbegin_m) {
            return Module1._atexit_helper(func, size, end, begin);
        }
    }
}
