/*
 * Camera controller contract. It connects a camera by its info; starts, pauses, resumes and stops
 * capture; applies face-detection, rotation and background settings; and starts captures. Progress
 * is reported through observables for preview frames, camera connection, reconnect and capture
 * requests, captured images and capture results.
 */
#pragma warning disable 1591

#region Using Directives

using System;
using System.Drawing;
using System.Reactive;
using JetBrains.Annotations;
using Mars.inPhoto.Core.Processing;

#endregion Using Directives
#pragma warning restore 1591


namespace Mars.inPhoto.Core
{
    [PublicAPI]
    public interface IApplicationController
    {
        void ConnectCamera(ICameraInfo cameraInfo);

        string CurrentCameraID { get; }
        bool IsCameraConnected { get; }
        Size PreviewFrameSize { get; }

        void Initialize();
        void EnableExposureControl(bool enable);
        void Stop();

        IObservable<Bitmap> NextPreviewFrame { get; }
        IObservable<Unit> PreviewStarted { get; }
        IObservable<CaptureResult> CaptureCompleted { get; }
        IObservable<bool> CameraConnected { get; }
        IObservable<Unit> ReconnectRequested { get; }
        IObservable<Unit> ImageCaptureRequested { get; }
        IObservable<Bitmap> ImageCaptured { get; }

        void ApplyFaceDetectionSettings();

        void ApplyRotationSettings();
        void RotateLeft();
        void RotateRight();
        void RotationReset();

        void UpdateAeAf();
        void Pause();
        void Resume();
        void ApplyBackgroundProcessingSettings();
        /// <summary>
        /// The destination is one of the ICaptureDestination implementations, such as the file,
        /// clipboard or TWAIN destination.
        /// </summary>
        bool CaptureImage(ICaptureDestination destination);
    }
}
