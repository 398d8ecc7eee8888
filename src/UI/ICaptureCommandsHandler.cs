/*
 * Capture commands for file, TWAIN and clipboard targets. Flags say whether file and TWAIN capture
 * are enabled, and observables report capturing state and completion.
 */
#pragma warning disable 1591

#region Using Directives

using System;
using System.Reactive;
using JetBrains.Annotations;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Core.UI
{
    [PublicAPI]
    public interface ICaptureCommandsHandler
    {
        IObservable<bool> IsCapturing { get; }

        IObservable<Unit> CaptureCompleted { get; }

        void CaptureToFile();
        bool IsCaptureToFileEnabled { get; }

        void CaptureToTwain();
        bool IsCaptureToTwainEnabled { get; }

        void CaptureToClipboard();
    }
}
