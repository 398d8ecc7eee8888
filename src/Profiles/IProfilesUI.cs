/*
 * Profile dialogs: create a new profile, open the manager, show a profile menu at a given point,
 * and update a profile.
 */
#pragma warning disable 1591

#region Using Directives

using System.Drawing;
using JetBrains.Annotations;
using Mars.inPhoto.Core.Services;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Core.Profiles
{
    [PublicAPI]
    public interface IProfilesUI : IService
    {
        void NewProfile();
        void ShowManager();
        void ShowSelectProfileMenu(Point location);
        void ShowUpdateProfile();
    }
}
