// Stand-in for Mars.Common, the maker's common library, which no registry serves.
#pragma warning disable 1591

#region Using Directives

using System;
using Mars.Common.Logging;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.Common.Exceptions
{
    /// <summary>Logs the unhandled exceptions, with the configuration files, while started.</summary>
    public static class UnhandledExceptionsHandler
    {
        private static string[] configFiles;

        public static void Start(params string[] configFiles)
        {
            UnhandledExceptionsHandler.configFiles = configFiles;
            AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
        }

        public static void Stop()
        {
            AppDomain.CurrentDomain.UnhandledException -= OnUnhandledException;
        }

        private static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Log.ErrorFormat("Unhandled exception: {0}\nConfiguration files: {1}", e.ExceptionObject, string.Join(", ", configFiles));
        }
    }
}
