/*
 * Checks the parsing rules on sample arguments, and that ToCommandLine rebuilds the joined command
 * line.
 */
#pragma warning disable 1591

#region Using Directives

using Mars.inPhoto.Core.CommandLine;
using Xunit;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Tests
{
    public class CommandLineServiceTests
    {
        [Fact]
        public void FillsValuesAndSwitchesByNameIgnoringCaseAndUnknownNames()
        {
            // /Unknown:1 and loose must be skipped without any error.
            var parameters = new CommandLineService<CommandLineParameters>(new[] { "/profile:Night shots", "/CAPTURE:Twain", "/shutdown", "/Unknown:1", "loose" }).Parameters;

            Assert.Equal("Night shots", parameters.Profile);
            Assert.Equal("Twain", parameters.Capture);
            Assert.True(parameters.Shutdown);
        }

        [Fact]
        public void CommandLineOfTheParametersIsTheOneTheyCameFrom()
        {
            // The two are equal only while the arguments follow the property order, use the
            // properties' own spelling, and every other property stays null or false.
            var service = new CommandLineService<CommandLineParameters>(new[] { "/Profile:Night shots", "/Capture:Twain", "/Shutdown" });

            Assert.Equal(service.CommandLine, CommandLineService<CommandLineParameters>.ToCommandLine(service.Parameters));
        }
    }
}
