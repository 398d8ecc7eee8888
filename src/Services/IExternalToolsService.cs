/*
 * Shared list of external tools that can be saved and run. The file capture destination calls
 * ExecutePostProcess with the paths it wrote.
 */
#pragma warning disable 1591

#region Using Directives

using System.Collections.Generic;
using JetBrains.Annotations;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Core.Services
{
    [PublicAPI]
    [ServiceMeta(Shared = true)]
    public interface IExternalToolsService : IService
    {
        IEnumerable<ExternalTool> Tools { get; }
        void SaveTools(IEnumerable<ExternalTool> tools);
        void Execute(ExternalTool tool, string[] files);
        void ExecutePostProcess(string[] files);
    }
}
