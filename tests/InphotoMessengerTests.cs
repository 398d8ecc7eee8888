#pragma warning disable 1591

#region Using Directives

using log4net.Appender;
using log4net.Config;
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
            Settings.Default.MessengerPort = 51762;
            var log = new MemoryAppender();
            BasicConfigurator.Configure(log);
            var master = new InphotoMessenger(new Application { IsCli = true });
            var secondary = new InphotoMessenger(new Application());
            Assert.False(secondary.IsSecondaryInstance());

            master.Start();
            Assert.True(secondary.IsSecondaryInstance());
            Assert.True(secondary.RequestIsCli());
            secondary.SendCommandLine(new CommandLineParameters { Profile = "Night shots", Shutdown = true });
            Assert.Contains(log.GetEvents(), e => e.RenderedMessage == "Command line received: \"/Profile:Night shots\" /Shutdown");

            master.Stop();
            Assert.False(secondary.IsSecondaryInstance());
        }
    }
}
