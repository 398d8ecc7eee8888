/*
 * Shared service for admin rights and locked mode. It offers a password change, toggles for
 * locking now and locking on exit, observables for both flags, and an exit hook.
 */
#pragma warning disable 1591

#region Using Directives

using System;
using JetBrains.Annotations;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Core.Services
{
    [PublicAPI]
    [ServiceMeta(Shared = true)]
    public interface IAuthorizationService : IService
    {
        bool RequestAdminRights();

        bool LockedMode { get; set; }
        IObservable<bool> LockedModeChanged { get; }
        void ChangePassword();
        void ToggleLockedMode();

        bool LockOnExit { get; }
        IObservable<bool> LockOnExitChanged { get; }
        void ToggleLockOnExit();

        void HandleApplicationExit();
    }
}
