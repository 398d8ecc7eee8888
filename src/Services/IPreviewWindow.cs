/*
 * Shared preview window that can be shown or hidden, reports its visibility through an observable,
 * and displays a given frame.
 */
#pragma warning disable 1591

#region Using Directives

using System;
using System.Drawing;
using JetBrains.Annotations;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Core.Services
{
    [PublicAPI]
    [ServiceMeta(Shared = true)]
    public interface IPreviewWindow : IService
    {
        void SetVisible(bool visible);
        IObservable<bool> IsVisible { get; }
        void ShowImage(Bitmap frame);
    }
}
