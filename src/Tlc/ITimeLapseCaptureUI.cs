/*
 * Shared service with one Show call for the time-lapse capture window.
 */
#pragma warning disable 1591

#region Using Directives

using JetBrains.Annotations;
using Mars.inPhoto.Core.Services;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Core.Tlc
{
    [PublicAPI]
    [ServiceMeta(Shared = true)]
    public interface ITimeLapseCaptureUI : IService
    {
        void Show();
    }
}
