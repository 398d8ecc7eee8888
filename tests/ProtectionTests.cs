/*
 * With a freshly built GuardantLicense, Handle must return false and demo mode must stay on. Both
 * are static state shared across tests.
 */
#pragma warning disable 1591

#region Using Directives

using Mars.inPhoto.Core.Protection;
using Mars.inPhoto.Devices;
using Xunit;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Tests
{
    public class ProtectionTests
    {
        [Fact]
        public void RefusedLicenceLeavesDemoMode()
        {
            GuardantCheck.License = new GuardantLicense();
            ProtectionStatus.DemoMode = true;

            Assert.False(GuardantCheck.Handle());
            Assert.True(ProtectionStatus.DemoMode);
        }
    }
}
