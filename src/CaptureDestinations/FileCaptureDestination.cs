/*
 * Saves a capture to disk and hands the saved files to the external post-processing tools. Receive
 * wraps SaveCapture and turns a DirectoryCreateException into a log entry and an error message;
 * any other exception passes to the caller. SaveCapture asks the factory for a saver, then saves
 * the plain frame, the annotated frame or both, depending on the result-image option.
 * ExecutePostProcess is called with the paths that were actually written.
 */
using System;
using System.Drawing.Imaging;
using System.IO;
using Mars.Common.Exceptions;
using Mars.Common.Logging;
using Mars.Common.Tools;
using Mars.inPhoto.Core.Processing;
using Mars.inPhoto.Core.Profiles;
using Mars.inPhoto.Core.Services;
using Settings = Mars.inPhoto.Core.Properties.Settings;

namespace Mars.inPhoto.Core.CaptureDestinations
{
    public class FileCaptureDestination : ICaptureDestination
    {
        /// <summary>
        /// A saver is requested from this factory anew on every capture, so no saver outlives one
        /// Receive call.
        /// </summary>
        private readonly Func<IImageSaver> imageSaverFactory;
        private readonly IMessagingService messagingService;
        private readonly IExternalToolsService externalToolsService;

		#region Constructors
        public FileCaptureDestination(
            Func<IImageSaver> imageSaverFactory,
            IMessagingService messagingService,
            IExternalToolsService externalToolsService)
        {
            this.imageSaverFactory = imageSaverFactory;
            this.messagingService = messagingService;
            this.externalToolsService = externalToolsService;
        }
		#endregion Constructors

        public void Receive(ProcessorContext context)
        {
            try
            {
                SaveCapture(context);
            }
            catch (DirectoryCreateException ex)
            {
                // The full exception text goes to the log, but the user sees only its message.
                Log.Error(ex.ToString());
                messagingService.Error(ex.Message);
            }
        }

        private void SaveCapture(ProcessorContext context)
        {
            var saver = imageSaverFactory();

            void SaveOriginal()
            {
                saver.Save(context.Preview, context)
                     .Do(file => externalToolsService.ExecutePostProcess(new[] {file}));
            }

            void SaveExtra()
            {
                // Bind passes the annotated frame to the saver only when one exists.
                // Post-processing runs only when the saver returns a path.
                context.Extra.ToMaybe()
                       .Bind(image => saver.Save(image, context))
                       .Do(file => externalToolsService.ExecutePostProcess(new[] {file}));
            }

            void SaveBoth()
            {
                // The annotated frame is written only after the plain frame was saved, in the same
                // folder and always as BMP, under the name from CreateExtraFileName. If the saver
                // returns no path, neither the annotated file nor post-processing happens.
                saver.Save(context.Preview, context)
                     .Do(previewName =>
                     {
                         // Post-processing gets a single array: both paths when there was an
                         // annotated frame, otherwise just the plain frame's path.
                         string[] files = context.Extra
                                                 .ToMaybe()
                                                 .Map(image =>
                                                 {
                                                     string resultName = CreateExtraFileName(previewName);
                                                     image.Save(resultName, ImageFormat.Bmp);
                                                     return resultName;
                                                 })
                                                 .Match(
                                                     resultedName => new[] {previewName, resultedName},
                                                     () => new[] {previewName}
                                                 );
                         externalToolsService.ExecutePostProcess(files);
                     });
            }

            switch (Settings.Default.ResultImageSavingOption)
            {
                case ResultImageSavingOption.OriginalImageOnly:
                    SaveOriginal();
                    break;
                case ResultImageSavingOption.ImageWithAnnotationsOnly:
                    SaveExtra();
                    break;
                case ResultImageSavingOption.SaveBoth:
                    SaveBoth();
                    break;
                // An option value outside the three defined members throws here. Receive catches
                // only DirectoryCreateException, so this reaches the caller.
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Builds the annotated file's path from the saved one: same folder, base name plus
        /// -resulted, and a .bmp extension. Example: C:\shots\img001.jpg gives
        /// C:\shots\img001-resulted.bmp. A bare name such as img001.png has an empty directory and
        /// gives the relative img001-resulted.bmp.
        /// </summary>
        internal static string CreateExtraFileName(string file)
        {
            string extraName = Path.GetFileNameWithoutExtension(file) + "-resulted.bmp";
            return Path.Combine(Path.GetDirectoryName(file), extraName);
        }
    }
}
