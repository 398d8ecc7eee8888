/*
 * Holds the name of a profile and the settings types it covers, as ProfilesService.ProfileInfo
 * reads them back from the file's Types attribute.
 */
#pragma warning disable 1591

#region Using Directives

using Mars.Common.Profiles;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Core.Profiles
{
    public class ProfileInfo : IProfileInfo
    {
		#region Constructors
        public ProfileInfo(string name, SettingsType[] types)
        {
            this.Name = name;
            this.Types = types;
        }
		#endregion Constructors

        public string Name { get; }

        public SettingsType[] Types { get; }
    }
}
