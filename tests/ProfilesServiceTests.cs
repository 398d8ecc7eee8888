/*
 * Round-trips a profile through the profiles service. Settings saved into a new profile are
 * changed, then restored by Apply, and the profile is renamed and deleted. The test changes the
 * shared Settings.Default and the stored profiles, so it resets the current profile at the end.
 */
#pragma warning disable 1591

#region Using Directives

using System;
using System.Collections.Generic;
using Mars.Common.Profiles;
using Mars.inPhoto.Core;
using Mars.inPhoto.Core.Profiles;
using Mars.inPhoto.Core.Services;
using Xunit;
using Settings = Mars.inPhoto.Core.Properties.Settings;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Tests
{
    public class ProfilesServiceTests
    {
        [Fact]
        public void AppliedProfileRestoresItsSettingsAndIsRenamedAndDeleted()
        {
            new ApplicationInformation().Initialize();
            var profiles = new ProfilesService();
            // The GUID suffix keeps the name clear of profiles left behind by other runs.
            string name = "test " + Guid.NewGuid();
            Settings.Default.SaveFolder = "/profile/folder";
            Settings.Default.ExternalTools = new List<ExternalTool> { new ExternalTool { Name = "tool", Path = "/bin/true", PostProcess = true } };
            // Only the Capture and ExternalTools settings go into the profile. The assertions
            // after Apply expect SaveFolder to be among the capture settings.
            profiles.Create(name, new[] { SettingsType.Capture, SettingsType.ExternalTools });

            Settings.Default.SaveFolder = "/other/folder";
            // Both values are changed so the assertions can pass only if Apply restores them.
            Settings.Default.ExternalTools = null;
            profiles.Apply(name);

            Assert.Equal("/profile/folder", Settings.Default.SaveFolder);
            Assert.Equal("/bin/true", Assert.Single(Settings.Default.ExternalTools).Path);
            Assert.Equal(name, profiles.CurrentProfile);

            profiles.Rename(name, name + " renamed");
            Assert.DoesNotContain(name, profiles.Profiles);
            Assert.Contains(name + " renamed", profiles.Profiles);

            profiles.Delete(name + " renamed");
            Assert.DoesNotContain(name + " renamed", profiles.Profiles);
            profiles.ResetCurrentProfile();
        }
    }
}
