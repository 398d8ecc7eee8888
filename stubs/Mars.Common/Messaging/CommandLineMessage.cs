// Stand-in for Mars.Common, the maker's common library, which no registry serves.
namespace Mars.Common.Messaging
{
    /// <summary>The command line text that one instance sends another.</summary>
    public class CommandLineMessage
    {
		#region Constructors
        public CommandLineMessage(string commandLine)
        {
            this.CommandLine = commandLine;
        }
		#endregion Constructors

        public string CommandLine { get; }
    }
}
