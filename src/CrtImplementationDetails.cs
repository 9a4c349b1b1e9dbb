using System;

namespace CrtImplementationDetails {
    internal class Progress {
        internal enum State {
            NotStarted
        }
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
    internal struct LanguageSupport {
    }

    internal class ModuleLoadException : Exception {
        internal ModuleLoadException(string message) : base(message) {
        }

        internal ModuleLoadException(string message, Exception innerException) : base(message, innerException) {
        }
    }

    /// <summary>
    /// Thrown when clean-up after a failed load fails too: the first cause is the inner exception,
    /// the clean-up's own is kept as the nested one.
    /// </summary>
    internal class ModuleLoadExceptionHandlerException : ModuleLoadException {
        internal ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException) : base(message, innerException) {
            NestedException = nestedException;
        }

        internal Exception NestedException { get; }
    }

    internal class ModuleUninitializer {
        internal static readonly ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

        internal void AddHandler(EventHandler handler) {
            AppDomain.CurrentDomain.DomainUnload += handler;
            AppDomain.CurrentDomain.ProcessExit += handler;
        }
    }

    internal class ThisModule {
    }
}
