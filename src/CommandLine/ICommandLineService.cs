/*
 * Read-only access to the parsed command-line parameters and the raw command-line text. The
 * parameter type needs a parameterless constructor.
 */
#pragma warning disable 1591

#region Using Directives

using JetBrains.Annotations;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Core.CommandLine
{
	[PublicAPI]
    public interface ICommandLineService<out TParameters>
        where TParameters : new()
    {
        TParameters Parameters { get; }
        string CommandLine { get; }
    }
}
