/*
 * Shared user-message service for info, error, warning and exclamation notes, yes-or-no dialogs,
 * and text or number input.
 */
#pragma warning disable 1591

#region Using Directives

using JetBrains.Annotations;
using Mars.Common.Tools;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Core.Services
{
    [PublicAPI]
    [ServiceMeta(Shared = true)]
    public interface IMessagingService : IService
    {
        /// <summary>
        /// When cancellable is true, callers branch on the result. The clipboard destination copies
        /// the annotated frame only when it is true.
        /// </summary>
        bool Info(string message, bool cancellable = false);
        void Error(string message);
        void Warn(string message);
        void Exclamation(string message);

        bool QuestionDialog(string message);
        bool ErrorDialog(string message);
        bool WarnDialog(string message);
        Maybe<string> InputDialog(string title, string description);
        Maybe<int> NumberInputDialog(string title, string description, int minValue, int maxValue, int value);
    }
}
