// Stand-in for Mars.Common, the maker's common library, which no registry serves.
#pragma warning disable 1591

#region Using Directives

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.Common
{
    /// <summary>English and each culture whose folder of satellite resources stands beside the program.</summary>
    public static class Languages
    {
        private static readonly List<CultureInfo> list = new List<CultureInfo>();

        public static void LoadList()
        {
            list.Clear();
            list.Add(CultureInfo.GetCultureInfo("en"));
            foreach (string folder in Directory.GetDirectories(AppDomain.CurrentDomain.BaseDirectory))
            {
                if (Directory.GetFiles(folder, "*.resources.dll").Length > 0)
                {
                    try
                    {
                        list.Add(CultureInfo.GetCultureInfo(Path.GetFileName(folder)));
                    }
                    catch (CultureNotFoundException)
                    {
                    }
                }
            }
        }

        public static IEnumerable<CultureInfo> GetList()
        {
            return list;
        }

        public static string SelectedId
        {
            get => Thread.CurrentThread.CurrentUICulture.Name;
            set => Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(value);
        }
    }
}
