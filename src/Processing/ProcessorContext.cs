/*
 * Carries a capture's plain frame and optional annotated frame to each capture destination. The
 * destination picks one or both by the result-image option.
 */
using System.Drawing;
using Mars.inPhoto.Core.Overlay;
using Mars.inPhoto.Core.Processors;

namespace Mars.inPhoto.Core.Processing
{
    public class ProcessorContext
    {
        /// <summary>The frame as the camera gave it.</summary>
        public Bitmap Preview { get; set; }

        /// <summary>The frame with the annotations, when there is one.</summary>
        public Bitmap Extra { get; set; }
    }
}
