/*
 * Holds the licence code and the settings file paths of the program, and fills the static AppInfo
 * with its name, version and folders. Initialize creates the temporary and data folders when they
 * are absent. It must run before any code that reads AppInfo.DataDir, such as the profiles store.
 */
#pragma warning disable 1591

#region Using Directives

using System;
using System.Configuration;
using System.IO;
using JetBrains.Annotations;
using Mars.Common;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Core
{
    [PublicAPI]
    public class ApplicationInformation
    {
        /// <summary>The code of inPhoto on the licence dongle.</summary>
        public byte ProtectionCode => 0x17;

        /// <summary>The user.config that keeps the settings.</summary>
        public string[] ConfigFiles =>
            new[] { ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal).FilePath };

        public void Initialize()
        {
            AppInfo.ProductName = "inPhoto";
            AppInfo.Version = GetType().Assembly.GetName().Version.ToString();
            AppInfo.Device = DeviceType.General;
            // Directory.CreateDirectory returns an existing folder without error, so Initialize
            // can run more than once.
            AppInfo.TempDir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), AppInfo.ProductName)).FullName;
            AppInfo.DataDir = Directory.CreateDirectory(Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), AppInfo.ProductName)).FullName;
        }
    }
}
