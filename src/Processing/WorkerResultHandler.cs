/*
 * Callback that receives one processed frame as a bitmap.
 */
#pragma warning disable 1591

#region Using Directives

using System.Drawing;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Core.Processing
{
    public delegate void WorkerResultHandler(Bitmap frame);
}
