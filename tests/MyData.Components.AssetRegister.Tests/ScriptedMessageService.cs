/*
 * Implements the message service for tests: every message-box call records its text in Shown and
 * returns the single answer fixed at construction. A test can therefore steer a question's branch
 * and also assert what the user would have been told. The caption and owner overloads drop those
 * arguments and pass through to the text-only overload. Status messages go into the same list, in
 * the order they are shown.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using MyData.Components.Services;

namespace MyData.Tests
{
    /// <summary>Answers each message box with the answer the test gives and keeps the texts shown.</summary>
    internal class ScriptedMessageService : IMessageService
    {
        /// <summary>
        /// The same result is returned for every call. With the default OK, code that compares the
        /// answer with Yes takes its other branch unless the test passes Yes.
        /// </summary>
        private readonly DialogResult answer;

        public ScriptedMessageService(DialogResult answer = DialogResult.OK)
        {
            this.answer = answer;
        }

        /// <summary>
        /// Only texts are kept, so captions and owners can't be asserted on.
        /// </summary>
        public readonly List<string> Shown = new List<string>();

        public DialogResult ShowMessage(string text, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1)
        {
            Shown.Add(text);
            return answer;
        }

        public DialogResult ShowMessage(string caption, string text, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            // The caption is discarded; only the text reaches Shown.
            return ShowMessage(text, buttons, icon, defaultButton);
        }

        public DialogResult ShowMessage(IWin32Window owner, string caption, string text, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return ShowMessage(text, buttons, icon, defaultButton);
        }

        public void DisplayStatusMessage(string message)
        {
            // Status lines share the list with message boxes, so a test sees both kinds
            // interleaved in call order.
            Shown.Add(message);
        }
    }
}
