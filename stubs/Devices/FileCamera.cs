// Stand-in for the camera, a device that is not here: its sensor is the image file named by the environment variable INPHOTO_CAMERA.
#pragma warning disable 1591

#region Using Directives

using System;
using System.Drawing;
using System.IO;
using System.Threading;
using Mars.inPhoto.Core;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Devices
{
    public class FileCamera : ICamera
    {
        private Thread thread;
        private volatile bool stopping;

        public string ID => "file";

        public string DisplayName => "Image file camera";

        public bool IsRunning => thread != null;

        public event EventHandler<NewFrameEventArgs> NewFrame;

        public event EventHandler<PlayingStartedEventArgs> PlayingStarted;

        public event EventHandler<PlayingFinishedEventArgs> PlayingFinished;

        /// <summary>Raises PlayingStarted, then NewFrame with the image until Stop; no image file: PlayingFinished at once.</summary>
        public void Start()
        {
            string file = Environment.GetEnvironmentVariable("INPHOTO_CAMERA");
            if (!File.Exists(file))
            {
                PlayingFinished?.Invoke(this, new PlayingFinishedEventArgs());
                return;
            }

            stopping = false;
            var image = new Bitmap(file);
            PlayingStarted?.Invoke(this, new PlayingStartedEventArgs());
            thread = new Thread(() =>
            {
                using (image)
                {
                    while (!stopping)
                    {
                        NewFrame?.Invoke(this, new NewFrameEventArgs(image));
                        Thread.Sleep(100);
                    }
                }
                PlayingFinished?.Invoke(this, new PlayingFinishedEventArgs());
            }) { IsBackground = true };
            thread.Start();
        }

        public void Stop()
        {
            stopping = true;
            thread?.Join();
            thread = null;
        }

        public void Pause(bool pause)
        {
        }

        public void Dispose() => Stop();
    }
}
