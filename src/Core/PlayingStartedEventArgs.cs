/*
 * Event data with no fields for the start of playback; only the event itself carries meaning.
 */
#pragma warning disable 1591

#region Using Directives

using System;
using JetBrains.Annotations;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Core
{
    [PublicAPI]
    public class PlayingStartedEventArgs : EventArgs
    {
    }
}
