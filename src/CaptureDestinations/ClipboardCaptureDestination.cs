/*
 * Copies a capture to the Windows clipboard. Receive reads the saved result-image option and sends
 * the plain frame, the annotated frame, or both through SendToClipboard. SendToClipboard runs each
 * clipboard write on the injected scheduler.
 */
using System;
using System.Drawing;
using System.Reactive.Concurrency;
using Mars.Common.Tools;
using Mars.inPhoto.Core.Concurrency;
using Mars.inPhoto.Core.Processing;
using Mars.inPhoto.Core.Profiles;
using Mars.inPhoto.Core.Services;
using Settings = Mars.inPhoto.Core.Properties.Settings;
using Resources = Mars.inPhoto.Core.Properties.Resources;

namespace Mars.inPhoto.Core.CaptureDestinations
{
    public class ClipboardCaptureDestination : ICaptureDestination
    {
        private readonly IScheduler scheduler;
        private readonly IMessagingService messaging;

		#region Constructors
        public ClipboardCaptureDestination(IScheduler scheduler, IMessagingService messaging)
        {
            this.scheduler = scheduler;
            this.messaging = messaging;
        }
		#endregion Constructors

        /// <summary>
        /// The clipboard holds one image at a time. For SaveBoth, the original goes in first and a
        /// cancellable info message pauses. Only a true answer replaces it with the annotated
        /// frame. ToMaybe makes the annotated step do nothing when there is no annotated frame.
        /// </summary>
        public void Receive(ProcessorContext context)
        {
            void SaveOriginal(ProcessorContext c) => SendToClipboard(c.Preview);
            void SaveExtra(ProcessorContext c) => c.Extra.ToMaybe().Do(SendToClipboard);

            switch (Settings.Default.ResultImageSavingOption)
            {
                case ResultImageSavingOption.OriginalImageOnly:
                    SaveOriginal(context);
                    break;
                case ResultImageSavingOption.ImageWithAnnotationsOnly:
                    SaveExtra(context);
                    break;
                case ResultImageSavingOption.SaveBoth:
                    SaveOriginal(context);
                    if (messaging.Info(Resources.ClipboardCaptureDestination_PasteOriginalImage, true))
                    {
                        SaveExtra(context);
                    }
                    break;
                // This is reached only for a setting value outside the three defined options, such
                // as an integer cast to the enum. Receive then throws and nothing is copied.
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        public void SendToClipboard(Image image)
        {
            // The write goes through the scheduler instead of the caller's thread. Windows Forms
            // clipboard calls need a single-threaded-apartment thread.
            scheduler.ScheduleAndWait(() => System.Windows.Forms.Clipboard.SetImage(image));
        }
    }
}
