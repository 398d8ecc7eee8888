/*
 * Returns the available cameras as a read-only collection. Observables report whether a camera was
 * found and when one is ready.
 */
#pragma warning disable 1591

#region Using Directives

using System;
using System.Collections.ObjectModel;
using System.Reactive;
using JetBrains.Annotations;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Core
{
    [PublicAPI]
    public interface ICameraList
    {
        ReadOnlyCollection<ICameraInfo> Get();
        IObservable<bool> CameraFound { get; }
        IObservable<Unit> CameraReady { get; }
    }
}
