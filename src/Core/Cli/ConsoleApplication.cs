/*
 * Carries out one command-line request. Run returns at once for a shutdown request. Otherwise it
 * applies the named profile if it exists, picks the capture destination whose class name is the
 * requested name plus CaptureDestination, and takes one frame from the camera. That frame goes to
 * the destination as the preview of a new ProcessorContext. A missing profile, an unknown
 * destination or a missing frame is reported through the messaging service, and only the first
 * lets the capture go on.
 */
#pragma warning disable 1591

#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using JetBrains.Annotations;
using Mars.Common.Tools;
using Mars.inPhoto.Core.CommandLine;
using Mars.inPhoto.Core.Processing;
using Mars.inPhoto.Core.Profiles;
using Mars.inPhoto.Core.Services;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Core.Cli
{
    /// <summary>Does what the command line asks: applies the profile, takes one frame and hands it to the capture destination.</summary>
    [PublicAPI]
    public class ConsoleApplication
    {
        private static readonly TimeSpan FrameTimeout = TimeSpan.FromSeconds(5);

        private readonly IProfilesService profilesService;
        private readonly ICamera camera;
        private readonly IEnumerable<ICaptureDestination> destinations;
        private readonly IMessagingService messagingService;

		#region Constructors
        public ConsoleApplication(
            IProfilesService profilesService,
            ICamera camera,
            IEnumerable<ICaptureDestination> destinations,
            IMessagingService messagingService)
        {
            this.profilesService = profilesService;
            this.camera = camera;
            this.destinations = destinations;
            this.messagingService = messagingService;
        }
		#endregion Constructors

        public void Run(CommandLineParameters parameters)
        {
            // A shutdown request ends this run without applying a profile or capturing.
            if (parameters.Shutdown)
            {
                return;
            }

            if (!parameters.Profile.IsNullOrEmpty())
            {
                // Profiles lists file names without .xml, and Contains on a string array is
                // case-sensitive, so "home" does not match a profile named Home.
                if (profilesService.Profiles.Contains(parameters.Profile))
                {
                    profilesService.Apply(parameters.Profile);
                }
                else
                {
                    // The capture still goes on with the current settings.
                    messagingService.Error(string.Format("Profile \"{0}\" not found.", parameters.Profile));
                }
            }

            string capture = parameters.Capture.IsNullOrEmpty() ? "File" : parameters.Capture;
            // With /Capture:clipboard the search is for ClipboardCaptureDestination, matched
            // ignoring case; an empty value gives FileCaptureDestination.
            var destination = destinations.FirstOrDefault(
                d => string.Equals(d.GetType().Name, capture + "CaptureDestination", StringComparison.OrdinalIgnoreCase));
            if (destination == null)
            {
                messagingService.Error(string.Format("Unknown capture destination \"{0}\": use File, Clipboard or Twain.", capture));
                return;
            }

            // The frame is a clone owned here and disposed after Receive returns, so a destination
            // must not keep the bitmap beyond Receive.
            using (Bitmap frame = TakeFrame())
            {
                if (frame == null)
                {
                    messagingService.Error("No frame from the camera.");
                    return;
                }

                destination.Receive(new ProcessorContext { Preview = frame });
            }
        }

        /// <returns>A copy of the first frame of the camera, or null when none came in time.</returns>
        private Bitmap TakeFrame()
        {
            // Written on the camera's event thread and read here, hence the lock on done around
            // each access.
            Bitmap frame = null;
            var done = new ManualResetEventSlim();

            void OnNewFrame(object sender, NewFrameEventArgs e)
            {
                lock (done)
                {
                    // Only the first frame is kept and later ones are ignored; the clone gives
                    // this code its own bitmap, which Run disposes.
                    frame = frame ?? (Bitmap)e.Frame.Clone();
                }
                done.Set();
            }

            // The end of playback also ends the wait, so a source that stops without a frame gives
            // null at once instead of after five seconds.
            void OnPlayingFinished(object sender, PlayingFinishedEventArgs e) => done.Set();

            camera.NewFrame += OnNewFrame;
            camera.PlayingFinished += OnPlayingFinished;
            camera.Start();
            // The result of Wait is not needed: after a timeout frame is still null.
            done.Wait(FrameTimeout);
            camera.Stop();
            // Handlers are removed only after Stop, so a frame raised while stopping can still be
            // taken if none came earlier.
            camera.NewFrame -= OnNewFrame;
            camera.PlayingFinished -= OnPlayingFinished;

            // The lock makes sure a handler still running on another thread has finished writing
            // frame.
            lock (done)
            {
                return frame;
            }
        }
    }
}
