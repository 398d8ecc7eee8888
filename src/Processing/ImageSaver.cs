/*
 * Saves an image as a JPEG file under the name from the file name provider, creating the target
 * folder first. It returns the saved path, or Nothing when the provider gives no name. A folder
 * that cannot be created is reported as DirectoryCreateException, while errors from saving the
 * image itself are not caught here.
 */
#pragma warning disable 1591

#region Using Directives

using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Mars.Common.Exceptions;
using Mars.Common.Logging;
using Mars.Common.Tools;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Core.Processing
{
    /// <summary>Saves the image as JPEG under the name that the file name provider gives.</summary>
    public class ImageSaver : IImageSaver
    {
        private readonly IFileNameProvider fileNameProvider;

		#region Constructors
        public ImageSaver(IFileNameProvider fileNameProvider)
        {
            this.fileNameProvider = fileNameProvider;
        }
		#endregion Constructors

        public Maybe<string> Save(Image image, ProcessorContext context)
        {
            if (!fileNameProvider.GetFileName(out string fileName))
            {
                return Maybe<string>.Nothing;
            }

            string folder = Path.GetDirectoryName(fileName);
            try
            {
                // The file name provider does not create the folder, so the first save into a new
                // folder creates it here; an existing folder is no error.
                Directory.CreateDirectory(folder);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                throw new DirectoryCreateException(string.Format("Can not create the folder {0}: {1}", folder, ex.Message));
            }

            image.Save(fileName, ImageFormat.Jpeg);
            Log.InfoFormat("Saved {0}", fileName);
            return fileName.ToMaybe();
        }
    }
}
