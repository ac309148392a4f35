/*
 * Collects a subject and a message, starting from the presenter's message, and shows the
 * presenter's read-only system information. Send hands the text and subject to the presenter and
 * reads its string result to decide whether to close, stay quiet or warn. Copy puts the same parts
 * on the clipboard.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MyData.Core.IssueReporter
{
    /// <summary>
    /// The send-feedback / report-issue window of a SendIssuePresenter: a subject, the user's text
    /// (an issue's message to start from) and the system information; Send hands them to the
    /// presenter's e-mail, Copy to Clipboard copies the report for sending by hand.
    /// </summary>
    public class SendIssueView : XtraForm
    {
        private readonly SendIssuePresenter _presenter;
        private readonly TextEdit subjectEdit = new TextEdit { Name = "subjectEdit", Dock = DockStyle.Top };
        private readonly MemoEdit messageEdit = new MemoEdit { Name = "messageEdit", Dock = DockStyle.Fill };

        public SendIssueView(SendIssuePresenter presenter)
        {
            _presenter = presenter;
            // The IsFeedback flag picks the window title.
            Text = presenter.IsFeedback ? "Send Feedback" : "Report Issue";
            Width = 560;
            Height = 480;
            StartPosition = FormStartPosition.CenterParent;
            // Pre-fills the message box with the presenter's message.
            messageEdit.Text = presenter.Message;

            var systemInfo = new TextBox { Name = "systemInfo", Dock = DockStyle.Bottom, Height = 120, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Text = presenter.SystemInfo };
            var send = new SimpleButton { Text = "Send", Name = "sendButton" };
            send.Click += OnSend;
            var copy = new SimpleButton { Text = "Copy to Clipboard", Name = "copyButton" };
            // The clipboard text is the subject, a blank line, the message, a blank line, then the
            // system information. Each {1}{1} adds two line breaks.
            copy.Click += (sender, e) => Clipboard.SetText(string.Format("{0}{1}{1}{2}{1}{1}{3}", subjectEdit.Text, Environment.NewLine, messageEdit.Text, presenter.SystemInfo));
            var close = new SimpleButton { Text = "Close", Name = "closeButton", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.AddRange(new Control[] { close, copy, send });

            // Docking starts from the last control added, so the buttons take the bottom edge with
            // the system information above them. The label takes the top with the subject under
            // it, and the message fills the middle.
            Controls.Add(messageEdit);
            Controls.Add(subjectEdit);
            Controls.Add(new Label { Text = "Subject", Dock = DockStyle.Top, AutoSize = true });
            Controls.Add(systemInfo);
            Controls.Add(buttons);
            CancelButton = close;
        }

        private void OnSend(object sender, EventArgs e)
        {
            string result = _presenter.SendEmail(messageEdit.Text, subjectEdit.Text);
            // A null result means sent, so the window closes with OK. The string "cancel" means
            // stop without a message. Any other string is shown as a warning and the window stays
            // open.
            if (result == null)
            {
                DialogResult = DialogResult.OK;
            }
            else if (result != "cancel")
            {
                XtraMessageBox.Show(this, result, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
