/*
 * Event data carrying one camera frame by reference, so a handler that needs the bitmap beyond the
 * event, as TakeFrame does, clones it.
 */
#pragma warning disable 1591

#region Using Directives

using System;
using System.Drawing;
using JetBrains.Annotations;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Core
{
    [PublicAPI]
    public class NewFrameEventArgs : EventArgs
    {
		#region Constructors
        public NewFrameEventArgs(Bitmap frame)
        {
            this.Frame = frame;
        }
		#endregion Constructors

        public Bitmap Frame { get; }
    }
}
