/*
 * Reports two sizes: the preview frame size and the live view size.
 */
#pragma warning disable 1591

#region Using Directives

using System.Drawing;
using JetBrains.Annotations;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Core.UI
{
    [PublicAPI]
    public interface IPreviewContainer
    {
        Size PreviewFrameSize { get; }

        Size LiveViewSize { get; }
    }
}
