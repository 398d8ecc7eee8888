/*
 * Flags that describe which result images are produced. The values are powers of two so that modes
 * can combine.
 */
#pragma warning disable 1591

#region Using Directives

using System;
using JetBrains.Annotations;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Core.Processing
{
    /// <summary>
    /// Specifies result image modes.
    /// </summary>
    [PublicAPI]
    [Flags]
    public enum ProcessorMode
    {
        /// <summary>
        /// None is zero and means no mode. Preview and Capturing together give 3.
        /// </summary>
        None = 0,
        /// <summary>Last captured original low resolution image.</summary>
        Preview = 1,
        /// <summary>Original high resolution image from camera.</summary>
        Capturing = 2,
        /// <summary>Post-processed high resolution image.</summary>
        CapturingPostProcess = 4
    }
}
