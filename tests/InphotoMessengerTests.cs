/*
 * Checks that a started messenger acts as the master instance. A second messenger on the same port
 * then finds it, learns it runs in CLI mode, and forwards command lines to the master's handler.
 * Once the master stops, the second messenger no longer finds it.
 */
#pragma warning disable 1591

#region Using Directives

using Mars.inPhoto.Core;
using Mars.inPhoto.Core.CommandLine;
using Mars.inPhoto.Core.Messaging;
using Xunit;
using Settings = Mars.inPhoto.Core.Properties.Settings;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Tests
{
    public class InphotoMessengerTests
    {
        [Fact]
        public void StartedMessengerIsTheMasterUntilStopped()
        {
            // Set before either messenger is built, so both use the same port.
            Settings.Default.MessengerPort = 51762;
            var handler = new RecordingMessageHandler();
            var master = new InphotoMessenger(new Application { IsCli = true }, new[] { handler });
            var secondary = new InphotoMessenger(new Application(), new IMessageHandler[0]);
            Assert.False(secondary.IsSecondaryInstance());

            master.Start();
            Assert.True(secondary.IsSecondaryInstance());
            Assert.True(secondary.RequestIsCli());
            // The profile name never reaches the handler. Only the capture source and the shutdown
            // do, in send order, giving "Capture Clipboard" and then "Shutdown".
            secondary.SendCommandLine(new CommandLineParameters { Profile = "Night shots", Capture = "Clipboard" });
            secondary.SendCommandLine(new CommandLineParameters { Shutdown = true });
            Assert.Equal(new[] { "Capture Clipboard", "Shutdown" }, handler.Calls);

            master.Stop();
            Assert.False(secondary.IsSecondaryInstance());
        }
    }
}
