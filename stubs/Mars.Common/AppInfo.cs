// Stand-in for Mars.Common, the maker's common library, which no registry serves.
#pragma warning disable 1591

#region Using Directives

using Microsoft.Win32;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.Common
{
    public static class AppInfo
    {
        public static string ProductName { get; set; }

        public static string Version { get; set; }

        public static DeviceType Device { get; set; }

        public static string SerialNumber { get; set; }

        public static string TempDir { get; set; }

        public static string DataDir { get; set; }

        /// <summary>Opens HKCU\Software\ProductName, created when missing.</summary>
        public static RegistryKey OpenAppRegKey()
        {
            return Registry.CurrentUser.CreateSubKey(@"Software\" + ProductName);
        }
    }
}
