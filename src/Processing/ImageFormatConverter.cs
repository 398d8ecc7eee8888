using System;
using System.Drawing.Imaging;

namespace Mars.inPhoto.Core.Processing
{
    public interface IImageFormatConverter
    {
        string Convert(string fileName);
    }
}
