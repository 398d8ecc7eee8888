/*
 * Shared settings-profile store. It creates a profile from chosen settings types and applies,
 * updates, renames, copies or deletes profiles by name. It also reports all names and the current
 * profile, and can reset it.
 */
#pragma warning disable 1591

#region Using Directives

using JetBrains.Annotations;
using Mars.Common.Profiles;
using Mars.inPhoto.Core.Services;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Core.Profiles
{
    [PublicAPI]
    [ServiceMeta(Shared = true)]
    public interface IProfilesService : IService
    {
        void Create(string name, SettingsType[] types);
        void Apply(string name);
        void Update(string name);
        string[] Profiles { get; }
        string CurrentProfile { get; }
        void ResetCurrentProfile();
        IProfileInfo ProfileInfo(string name);
        void Rename(string oldName, string newName);
        void Delete(string name);
        void Copy(string src, string dst);
    }
}
