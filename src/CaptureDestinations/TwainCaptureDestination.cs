/*
 * Hands captures to a TWAIN transfer by writing each one to a fixed temp file and then signalling
 * the TWAIN messenger. Receive picks frames by the result-image option. SendToTwain saves each
 * frame under the base name twain in the temp folder. Twain.SaveForTransfer chooses the extension
 * and format from the bitmap's own format.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Mars.Common;
using Mars.Common.Tools;
using Mars.inPhoto.Core.Processing;
using Mars.inPhoto.Core.Profiles;
using Settings = Mars.inPhoto.Core.Properties.Settings;
using ImageFormatConverter = Mars.inPhoto.Core.Processing.ImageFormatConverter;

namespace Mars.inPhoto.Core.CaptureDestinations
{
	public static class Twain
	{
		public static void SaveForTransfer(Bitmap image, string fileName)
		{
			// A bitmap loaded from a file keeps that file's RawFormat, so a PNG stays PNG. A
			// bitmap built in memory reports MemoryBmp, which is not in the table, and falls back
			// to BMP.
			var info = ImageFormatConverter.GetFormatInfo(image.RawFormat) ?? ImageFormatConverter.GetFormatInfo(ImageFormat.Bmp);
			// Only the local copy of the name gets the new extension; the caller's string is
			// unchanged.
			fileName = Path.ChangeExtension(fileName, info.Extension);
			image.Save(fileName, info.ImageFormat);
		}

	    public static void NotifyTransfer()
	    {
			Messaging.Twain.TwainMessenger.Instance.NotifyTwainTransfer();
		}
	}

    public class TwainCaptureDestination : ICaptureDestination
    {
        public void Receive(ProcessorContext context)
        {
            void SaveOriginal(ProcessorContext c) => SendToTwain(c.Preview);
            void SaveExtra(ProcessorContext c) => c.Extra.ToMaybe().Do(SendToTwain);

            switch (Settings.Default.ResultImageSavingOption)
            {
                case ResultImageSavingOption.OriginalImageOnly:
                    SaveOriginal(context);
                    break;
                case ResultImageSavingOption.ImageWithAnnotationsOnly:
                    SaveExtra(context);
                    break;
                case ResultImageSavingOption.SaveBoth:
                    // Unlike the clipboard destination, there is no prompt here. Both frames go
                    // out one after the other, each save followed by its own transfer notice.
                    SaveOriginal(context);
                    SaveExtra(context);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        public static void SendToTwain(Bitmap image)
        {
            // Every call reuses the same base path, so a later save in the same format overwrites
            // the earlier file.
            string fileName = Path.Combine(AppInfo.TempDir, "twain");

            Twain.SaveForTransfer(image, fileName);
            Twain.NotifyTransfer();
        }

        public static void SendToTwain(string fileName)
        {
            // The loaded bitmap keeps the file's format, so the transfer file gets the same kind
            // of extension. The bitmap is disposed once the transfer notice has been sent.
            using (Bitmap image = new Bitmap(fileName))
            {
                SendToTwain(image);
            }
        }
    }
}
