/*
 * Disposable camera contract with an ID, a display name and a running flag. It offers Start, Stop
 * and Pause controls, plus events for each new frame and for playback starting and finishing.
 */
#pragma warning disable 1591

#region Using Directives

using System;
using JetBrains.Annotations;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Core
{
    [PublicAPI]
    public interface ICamera : IDisposable
    {
        string ID { get; }
        string DisplayName { get; }
        bool IsRunning { get; }
        event EventHandler<NewFrameEventArgs> NewFrame;
        event EventHandler<PlayingStartedEventArgs> PlayingStarted;
        event EventHandler<PlayingFinishedEventArgs> PlayingFinished;

        void Start();
        void Stop();
        void Pause(bool pause);
    }
}
