/*
 * Describes an external program by name and path; the ExternalTools setting keeps a list of these,
 * and profiles of the ExternalTools type store that list.
 */
#pragma warning disable 1591

#region Using Directives

using JetBrains.Annotations;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Core.Services
{
    [PublicAPI]
    public class ExternalTool
    {
        public string Name { get; set; }

        public string Path { get; set; }

        /// <summary>Run on the saved files after each capture.</summary>
        public bool PostProcess { get; set; }
    }
}
