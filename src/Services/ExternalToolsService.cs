/*
 * Keeps the external tools in the application settings and starts them on files. Tools gives an
 * empty list while the setting is null. ExecutePostProcess runs every tool marked PostProcess, in
 * list order, on the same files.
 */
#pragma warning disable 1591

#region Using Directives

using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Settings = Mars.inPhoto.Core.Properties.Settings;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Core.Services
{
    public class ExternalToolsService : IExternalToolsService
    {
        public IEnumerable<ExternalTool> Tools => Settings.Default.ExternalTools ?? new List<ExternalTool>();

        public void SaveTools(IEnumerable<ExternalTool> tools)
        {
            Settings.Default.ExternalTools = tools.ToList();
            Settings.Default.Save();
        }

        public void Execute(ExternalTool tool, string[] files)
        {
            // Each file is quoted as one argument; the tool is started but not waited for.
            Process.Start(tool.Path, string.Join(" ", files.Select(file => "\"" + file + "\"")))?.Dispose();
        }

        public void ExecutePostProcess(string[] files)
        {
            foreach (var tool in Tools.Where(tool => tool.PostProcess))
            {
                Execute(tool, files);
            }
        }
    }
}
