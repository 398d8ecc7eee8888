/*
 * Saves one image for a capture context and returns the written path, or nothing if no file was
 * written.
 */
#region Using Directives

using System.Drawing;
using Mars.Common.Tools;
using Mars.inPhoto.Core.Processing;
using Mars.inPhoto.Core.Services;

#endregion Using Directives

namespace Mars.inPhoto.Core.Processing
{
    public interface IImageSaver : IService
    {
        Maybe<string> Save(Image image, ProcessorContext context);
    }
}
