/*
 * Builds a JPEG path from the current time, to the second, in the save folder and always returns
 * true.
 */
#pragma warning disable 1591

#region Using Directives

using System;
using System.IO;
using Mars.Common.Tools;
using Settings = Mars.inPhoto.Core.Properties.Settings;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Core.Processing
{
    /// <summary>Names each capture by its time, unique in Settings.SaveFolder (by default My Pictures\inPhoto).</summary>
    public class FileNameProvider : IFileNameProvider
    {
        public bool GetFileName(out string fullFileName)
        {
            string folder = Settings.Default.SaveFolder.IsNullOrEmpty()
                ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures), "inPhoto")
                : Settings.Default.SaveFolder;
            string name = Path.Combine(folder, "inPhoto_" + DateTime.Now.ToString("yyyyMMdd_HHmmss"));

            fullFileName = name + ".jpg";
            // If inPhoto_<date>_140305.jpg exists, the next tries are inPhoto_<date>_140305_2.jpg,
            // then _3 and so on, so two captures in the same second get different names; the
            // folder is not created here.
            for (int number = 2; File.Exists(fullFileName); number++)
            {
                fullFileName = name + "_" + number + ".jpg";
            }
            return true;
        }
    }
}
