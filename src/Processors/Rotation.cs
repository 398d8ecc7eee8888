/*
 * Quarter-turn rotations numbered 0 to 3, and the direction of a single turn.
 */
#pragma warning disable 1591

#region Using Directives

using JetBrains.Annotations;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Core.Processors
{
    [PublicAPI]
    public enum Rotation
    {
        None,
        Rotate90,
        Rotate180,
        Rotate270,
        /// <summary>
        /// Max is an alias of Rotate270, the highest value, so it also equals 3.
        /// </summary>
        Max = Rotate270
    }

    internal enum RotationDirection
    {
        None,
        Left,
        Right
    }
}
