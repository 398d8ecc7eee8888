/*
 * Entry point of the command-line program: sets the licence dongle, then builds a CLI Application
 * with the file camera module and runs it with the console bootstrapper on the arguments.
 */
#pragma warning disable 1591

#region Using Directives

using System;
using Mars.inPhoto.Core;
using Mars.inPhoto.Core.Cli;
using Mars.inPhoto.Core.Protection;
using Mars.inPhoto.Devices;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Cli
{
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            // Set before Run, because GuardantCheck.Handle treats a null License as not granted.
            GuardantCheck.License = new GuardantLicense();
            var application = new Application { IsCli = true };
            application.AddModule(new FileCameraModule());
            application.Run<ConsoleBootstrapper>(args);
        }
    }
}
