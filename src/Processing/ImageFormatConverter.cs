/*
 * Maps GDI+ image formats to a file extension and save format through a fixed table. The TWAIN
 * transfer uses it to name its temp file after the bitmap's format.
 */
using System;
using System.Drawing.Imaging;

namespace Mars.inPhoto.Core.Processing
{
    public interface IImageFormatConverter
    {
        string Convert(string fileName);
    }

    public static class ImageFormatConverter
    {
        private static readonly FormatInfo[] formats =
        {
            new FormatInfo("jpg", ImageFormat.Jpeg),
            new FormatInfo("bmp", ImageFormat.Bmp),
            new FormatInfo("png", ImageFormat.Png),
            new FormatInfo("gif", ImageFormat.Gif),
            new FormatInfo("tif", ImageFormat.Tiff)
        };

        /// <returns>The file extension and format to save an image of that format in; null when it is unknown.</returns>
        public static FormatInfo GetFormatInfo(ImageFormat format)
        {
            // ImageFormat.Equals compares the format GUIDs, so only these five formats match. Any
            // other format, such as an in-memory bitmap's MemoryBmp, gives null.
            return Array.Find(formats, info => info.ImageFormat.Equals(format));
        }

        public class FormatInfo
        {
			#region Constructors
            /// <summary>
            /// Extensions are stored without a leading dot; Path.ChangeExtension adds one.
            /// </summary>
            public FormatInfo(string extension, ImageFormat imageFormat)
            {
                this.Extension = extension;
                this.ImageFormat = imageFormat;
            }
			#endregion Constructors

            public string Extension { get; }

            public ImageFormat ImageFormat { get; }
        }
    }
}
