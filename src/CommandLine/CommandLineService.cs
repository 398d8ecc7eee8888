/*
 * Maps arguments to a TParameters through its public properties, and back again. The constructor
 * keeps both the parsed parameters and the arguments joined into one line. ToCommandLine builds
 * such a line from parameters. FromCommandLine splits that line again and sends the pieces through
 * the same Parse, so a value with spaces comes back whole as long as it holds no double quote.
 */
#pragma warning disable 1591

#region Using Directives

using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Core.CommandLine
{
    /// <summary>Fills the properties of the parameters from /Name:value and /Switch, the case of the names ignored.</summary>
    public class CommandLineService<TParameters> : ICommandLineService<TParameters>
        where TParameters : new()
    {
        private static readonly PropertyInfo[] properties = typeof(TParameters).GetProperties();

		#region Constructors
        public CommandLineService(string[] args)
        {
            // Quote wraps the whole argument, so /profile:Night shots becomes "/profile:Night
            // shots", the form that FromCommandLine reads back as one piece.
            this.CommandLine = string.Join(" ", args.Select(Quote));
            this.Parameters = Parse(args);
        }
		#endregion Constructors

        public TParameters Parameters { get; }

        public string CommandLine { get; }

        /// <summary>The command line that gives these parameters.</summary>
        public static string ToCommandLine(TParameters parameters)
        {
            // Null values and false booleans are left out; true becomes /Name, and any other value
            // becomes /Name: followed by its text.
            return string.Join(" ", properties
                .Select(property => new { property.Name, Value = property.GetValue(parameters) })
                .Where(argument => argument.Value != null && !false.Equals(argument.Value))
                .Select(argument => Quote(argument.Value is bool ? "/" + argument.Name : "/" + argument.Name + ":" + argument.Value)));
        }

        /// <summary>The parameters of a command line that ToCommandLine gave.</summary>
        public static TParameters FromCommandLine(string commandLine)
        {
            // A quoted run, or a run without spaces, is one piece, with its quotes trimmed off.
            return Parse(Regex.Matches(commandLine, "\"[^\"]*\"|\\S+").Cast<Match>().Select(match => match.Value.Trim('"')).ToArray());
        }

        private static TParameters Parse(string[] args)
        {
            var parameters = new TParameters();
            foreach (string arg in args.Where(arg => arg.StartsWith("/")))
            {
                // The count of 2 keeps later colons in the value: /Name:a:b gives Name and a:b.
                string[] parts = arg.Substring(1).Split(new[] { ':' }, 2);
                var property = properties.FirstOrDefault(p => string.Equals(p.Name, parts[0], StringComparison.OrdinalIgnoreCase));
                // A bare name sets only a bool property; unknown names, and bare names of other
                // properties, change nothing.
                if (parts.Length == 2)
                {
                    property?.SetValue(parameters, TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString(parts[1]));
                }
                else if (property?.PropertyType == typeof(bool))
                {
                    property.SetValue(parameters, true);
                }
            }
            return parameters;
        }

        private static string Quote(string arg)
        {
            return arg.Contains(" ") ? "\"" + arg + "\"" : arg;
        }
    }
}
