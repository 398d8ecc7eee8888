/*
 * Serves as the message handler by adding one string per call to Calls, so tests can compare the
 * exact calls and their order.
 */
#pragma warning disable 1591

#region Using Directives

using System.Collections.Generic;
using Mars.inPhoto.Core.Messaging;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Tests
{
    /// <summary>The application's message handler in the tests: records what it is asked.</summary>
    public class RecordingMessageHandler : IMessageHandler
    {
        public List<string> Calls { get; } = new List<string>();

        public void SetTwainMode() => Calls.Add("SetTwainMode");

        public void Activate() => Calls.Add("Activate");

        /// <summary>
        /// The source is kept in the entry, so Capture("Clipboard") adds "Capture Clipboard".
        /// </summary>
        public void Capture(string source) => Calls.Add("Capture " + source);

        public void Shutdown() => Calls.Add("Shutdown");

        /// <summary>
        /// The flag is not recorded, so both modes add the same entry.
        /// </summary>
        public void SetCompactMode(bool isCompactMode) => Calls.Add("SetCompactMode");
    }
}
