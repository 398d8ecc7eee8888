#pragma warning disable 1591

#region Using Directives

using JetBrains.Annotations;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Core.CommandLine
{
    [PublicAPI]
    public class CommandLineParameters
    {
        /// <summary>/Profile:NAME, the profile to apply before the capture.</summary>
        public string Profile { get; set; }

        /// <summary>/Capture:File|Clipboard|Twain, the capture destination; File when empty.</summary>
        public string Capture { get; set; }

        /// <summary>/Shutdown, to close the running instance.</summary>
        public bool Shutdown { get; set; }
    }
}
