/*
 * Shared camera-settings window that can be shown, closed, locked or hidden. An observable reports
 * its visibility.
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
    public interface ICameraSettingsUI : IService
    {
        IObservable<bool> FormVisible { get; }

        void Show();
        void Close();
        void SetLocked(bool locked);
        void SetVisible(bool visible);
    }
}
