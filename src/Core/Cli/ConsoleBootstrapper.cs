/*
 * Starts the console edition of the application. Run initialises app information and logging, then
 * asks the inter-process messenger whether another instance is running. If that instance is the
 * command-line edition, this one quits. If it is the GUI, it is asked to shut down and given five
 * seconds. Once alone, Run starts the services, loads the language, checks protection, logs
 * status, fills in the profile and runs the console application. A finally block stops the
 * services again whatever happens.
 */
#pragma warning disable 1591

#region Using Directives

using System;
using System.IO;
using System.Linq;
using Autofac;
using Autofac.Features.Metadata;
using Autofac.Features.OwnedInstances;
using JetBrains.Annotations;
using Mars.Common;
using Mars.Common.Exceptions;
using Mars.Common.Logging;
using Mars.Common.Tools;
using Mars.inPhoto.Core.CommandLine;
using Mars.inPhoto.Core.Messaging;
using Mars.inPhoto.Core.Messaging.Twain;
using Mars.inPhoto.Core.Processing;
using Mars.inPhoto.Core.Protection;
using Mars.inPhoto.Core.Services;
using GlobalExceptionHandler = Mars.Common.Exceptions.UnhandledExceptionsHandler;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Core.Cli
{
    [PublicAPI]
    public class ConsoleBootstrapper : IBootstrapper
    {
        private readonly ICommandLineService<CommandLineParameters> cmdLine;
        private readonly ApplicationInformation appInfo;
        /// <summary>
        /// Lazy, so the messenger is created on first use, which is either the single-instance
        /// check or the Start call in Run.
        /// </summary>
        private readonly Lazy<IInphotoMessenger> messenger;
        private readonly Func<ConsoleApplication> applicationFactory;

		#region Constructors
        public ConsoleBootstrapper(
            ICommandLineService<CommandLineParameters> cmdLine,
            Lazy<IInphotoMessenger> messenger,
            ApplicationInformation appInfo,
            Func<ConsoleApplication> applicationFactory)
        {
            this.cmdLine = cmdLine;
            this.messenger = messenger;
            this.appInfo = appInfo;
            this.applicationFactory = applicationFactory;
        }
		#endregion Constructors

        public void Run()
        {
            appInfo.Initialize();

            StartLog();

            // The BlueMicroscope device type skips the single-instance check entirely.
            if (AppInfo.Device != DeviceType.BlueMicroscope && IsAlreadyRunning())
            {
                if (IsMasterIsCli())
                {
                    string msg = string.Format("{0} CLI is already running. Exiting.", AppInfo.ProductName);
                    Log.Error(msg);
                    Console.WriteLine(msg);
                    return;
                }

                string msg1 = string.Format("{0} GUI is already running. Closing running instance...", AppInfo.ProductName);
                Log.WarnFormat(msg1);
                Console.WriteLine(msg1);

                // Only a GUI instance reaches this point. If it has not exited within five
                // seconds, this process quits without starting any service.
                if (!ShutdownMaster(5))
                {
                    string msg2 = string.Format("Can not close {0} GUI instance. Exiting.", AppInfo.ProductName);
                    Log.ErrorFormat(msg2);
                    Console.WriteLine(msg2);
                    return;
                }

                string msg3 = string.Format("{0} GUI was successfully closed.", AppInfo.ProductName);
                Log.InfoFormat(msg3);
                Console.WriteLine(msg3);
            }

            SetCurrentDirectory();

            GlobalExceptionHandler.Start(appInfo.ConfigFiles);

            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

            // Both messengers start before the try block so that the finally block can stop them.
            // The early returns above leave before either has been started.
            TwainMessenger.Instance.Start();

            messenger.Value.Start();

            try
            {
                SetLanguage();

                CheckProtection();

                LogRegistrationInfo();
                LogEnvironmentInfo();

                InitCmdLineProfile();

                // A fresh console application from the factory gets the parameters.
                // InitCmdLineProfile has already run, so a saved profile is filled in by now.
                applicationFactory().Run(cmdLine.Parameters);
            }
            catch (Exception ex)
            {
                // Any failure during start-up or in the application is only logged. The finally
                // block still runs, and Run returns normally.
                Log.ErrorFormat("FATAL ERROR: {0}", ex.ToString());
            }
            finally
            {
                messenger.Value.Stop();

                TwainMessenger.Instance.NotifyTwainClose();

                TwainMessenger.Instance.Stop();

                GlobalExceptionHandler.Stop();
            }
        }

        /// <summary>
        /// Sends the other instance a parameter set with only Shutdown set, then polls
        /// IsAlreadyRunning with no pause until the deadline. With timeoutSecs 5, the loop runs for
        /// about five seconds. Once no other instance is seen, it waits another 500 ms and returns
        /// true. False means the deadline passed while the instance was still there.
        /// </summary>
        private bool ShutdownMaster(int timeoutSecs)
        {
            var cmdLine = new CommandLineParameters { Shutdown = true };

            messenger.Value.SendCommandLine(cmdLine);

            DateTime finish = DateTime.Now + TimeSpan.FromSeconds(timeoutSecs);

            while (DateTime.Now < finish)
            {
                if (!IsAlreadyRunning())
                {
                    System.Threading.Thread.Sleep(500);
                    return true;
                }
            }

            return false;
        }

        private static void StartLog()
        {
            Log.Init();
            Log.InfoFormat("Started");
            Log.InfoFormat("Product: {0} CLI v{1}, exe version {2}", AppInfo.ProductName, AppInfo.Version, System.Reflection.Assembly.GetEntryAssembly().GetName().Version.ToString());
        }

        private static void LogRegistrationInfo()
        {
            string msg = ProtectionStatus.DemoMode ? "Application copy is unregistered." : "Application copy is activated.";
            Log.Info(msg);
            Console.WriteLine(msg);
        }

        private static void LogEnvironmentInfo()
        {
            string arch = Environment.Is64BitOperatingSystem ? "x64" : "x32";
            Log.InfoFormat("OS: {0} - {1}", Environment.OSVersion.ToString(), arch);
            Log.InfoFormat("Locale: {0} ({1})", System.Globalization.CultureInfo.InstalledUICulture.EnglishName, System.Globalization.CultureInfo.InstalledUICulture);
        }

        private static void SetLanguage()
        {
            Languages.LoadList();

            string avaliableLanguages = string.Join(", ", Languages.GetList().Select(a => a.ToString()));
            Log.InfoFormat("Localizations found: {0}", avaliableLanguages);

            string lang = Properties.Settings.Default.Language;

            // An empty setting falls back to the Language value under the application registry
            // key. If that value is also missing or blank, en is used.
            if (string.IsNullOrEmpty(lang))
            {
                using (var key = AppInfo.OpenAppRegKey())
                {
                    var l = key.GetValue("Language") as string;
                    lang = !string.IsNullOrWhiteSpace(l) ? l : "en";
                }
            }

            Languages.SelectedId = lang;
        }

        private bool CheckProtection()
        {
            // DemoMode is set to true before the check, so it stays true unless the check call
            // changes it. Only in that case does the serial-number text begin with DEMO.
            ProtectionStatus.AppCode = appInfo.ProtectionCode;
            ProtectionStatus.DemoMode = true;

            bool result = GuardantCheck.Handle();

            AppInfo.SerialNumber = ProtectionStatus.DemoMode ? "DEMO " : "";
            AppInfo.SerialNumber += "Guardant Key Used";

            return result;
        }

        private static void SetCurrentDirectory()
        {
            Directory.SetCurrentDirectory(System.Windows.Forms.Application.StartupPath);
        }

        private void InitCmdLineProfile()
        {
            // A profile saved in the settings is used only when the command line named none; an
            // explicit command-line profile always wins.
            if (!Properties.Settings.Default.Profile.IsNullOrEmpty() && cmdLine.Parameters.Profile.IsNullOrEmpty())
            {
                cmdLine.Parameters.Profile = Properties.Settings.Default.Profile;
            }
        }

        private bool IsAlreadyRunning()
        {
            return messenger.Value.IsSecondaryInstance();
        }

        private bool IsMasterIsCli()
        {
            return messenger.Value.RequestIsCli();
        }
    }
}
