/*
 * Implements the messaging service on the console. Plain messages are written, with an Error or
 * Warning prefix where fitting, and every dialog becomes a prompt read from standard input. Yes/no
 * prompts default to yes. The number prompt gives the default value on a blank answer and nothing
 * on text that is not a number in range.
 */
#pragma warning disable 1591

#region Using Directives

using System;
using Mars.Common.Tools;
using Mars.inPhoto.Core.Services;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Core.Cli
{
    /// <summary>Messages on the console; questions answered on the standard input, where no input gives the default answer.</summary>
    public class ConsoleMessagingService : IMessagingService
    {
        public bool Info(string message, bool cancellable = false)
        {
            if (cancellable)
            {
                // A cancellable message becomes a question, and false means the user answered no.
                return Ask(message);
            }
            Console.WriteLine(message);
            return true;
        }

        public void Error(string message) => Console.WriteLine("Error: " + message);

        public void Warn(string message) => Console.WriteLine("Warning: " + message);

        public void Exclamation(string message) => Console.WriteLine(message);

        public bool QuestionDialog(string message) => Ask(message);

        public bool ErrorDialog(string message) => Ask("Error: " + message);

        public bool WarnDialog(string message) => Ask("Warning: " + message);

        public Maybe<string> InputDialog(string title, string description)
        {
            Console.Write("{0}. {1}: ", title, description);
            return Console.ReadLine().ToMaybe();
        }

        public Maybe<int> NumberInputDialog(string title, string description, int minValue, int maxValue, int value)
        {
            // With 1 to 10 and default 5, a blank answer gives 5, "7" gives 7, and "12" or "x"
            // gives Nothing.
            return InputDialog(title, string.Format("{0} ({1} to {2}, {3} by default)", description, minValue, maxValue, value))
                .Bind(text => string.IsNullOrWhiteSpace(text) ? new Maybe<int>(value)
                    : int.TryParse(text, out int number) && number >= minValue && number <= maxValue ? new Maybe<int>(number)
                    : Maybe<int>.Nothing);
        }

        /// <returns>Yes unless the answer starts with n.</returns>
        private static bool Ask(string question)
        {
            Console.Write(question + " [Y/n] ");
            string answer = Console.ReadLine();
            Console.WriteLine();
            // Null at the end of input, an empty answer or "yes" all give true; "No" or " n" give
            // false because the answer is trimmed first.
            return answer == null || !answer.Trim().StartsWith("n", StringComparison.OrdinalIgnoreCase);
        }
    }
}
