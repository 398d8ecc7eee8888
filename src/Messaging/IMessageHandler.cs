/*
 * An internal dispatcher for command-line messages, and a handler for TWAIN mode, activation,
 * capture from a source, shutdown and compact mode.
 */
#pragma warning disable 1591

#region Using Directives

using Mars.Common.Messaging;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Core.Messaging
{
    internal interface ICommandLineMessageDispatcher
    {
        void Dispatch(CommandLineMessage message);
    }

    public interface IMessageHandler
    {
        void SetTwainMode();
        void Activate();
        void Capture(string source);
        void Shutdown();
        void SetCompactMode(bool isCompactMode);
    }
}
