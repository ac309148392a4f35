/*
 * Shows a resizable dialog with a read-only text box and a moving marquee bar, and adds a log4net
 * appender to the root logger for as long as the dialog lives. Each logging event that reaches the
 * root is turned into one text line. The line goes into a locked buffer that any thread may read
 * through LogText, and it is also posted to the text box once the window handle exists. On Load
 * the box is filled from the buffer. The appender is removed both when the form closes and when it
 * is disposed.
 */
using System;
using System.Text;
using System.Windows.Forms;
using log4net.Appender;
using log4net.Core;
using log4net.Repository.Hierarchy;

namespace MyData.Components.LoggingProgressControl
{
    /// <summary>
    /// A progress dialog that shows, while a long run goes on, every log line written meanwhile;
    /// it keeps them, so it can be shown again once the run is over.
    /// </summary>
    public class RichProgressDialogueWithLogger : Form
    {
        private readonly RichTextBox logTextBox;
        /// <summary>
        /// Guarded by a lock because the appender may call AppendLine from any logging thread while
        /// the UI thread reads LogText.
        /// </summary>
        private readonly StringBuilder logText = new StringBuilder();
        private readonly DialogueAppender appender;

        public RichProgressDialogueWithLogger()
        {
            logTextBox = new RichTextBox { Dock = DockStyle.Fill, ReadOnly = true, Name = "logTextBox" };
            Controls.Add(logTextBox);
            Controls.Add(new ProgressBar { Dock = DockStyle.Bottom, Style = ProgressBarStyle.Marquee });
            StartPosition = FormStartPosition.CenterParent;
            Width = 600;
            Height = 400;

            // Hooking in at the root means every logger whose events reach the root shows up here,
            // not just loggers of one area.
            appender = new DialogueAppender(this);
            ((Hierarchy)log4net.LogManager.GetRepository()).Root.AddAppender(appender);
            FormClosed += (sender, e) => ((Hierarchy)log4net.LogManager.GetRepository()).Root.RemoveAppender(appender);
            // Lines logged before the handle existed were only buffered; assigning the whole
            // buffer here shows them and replaces anything already in the box.
            Load += (sender, e) => logTextBox.Text = LogText;
        }

        public string Title
        {
            get { return Text; }
            set { Text = value; }
        }

        /// <summary>The lines logged since the dialog was made.</summary>
        public string LogText
        {
            // Returns a copy taken under the lock, so later appends do not change a string already
            // handed out.
            get { lock (logText) return logText.ToString(); }
        }

        private void AppendLine(string line)
        {
            lock (logText) logText.AppendLine(line);
            // BeginInvoke needs a window handle, so before the form is shown the line stays only
            // in the buffer until Load copies it in; the UI update is queued, never waited for, so
            // logging threads are not blocked.
            if (IsHandleCreated && !IsDisposed)
                BeginInvoke(new Action(() => logTextBox.AppendText(line + Environment.NewLine)));
        }

        protected override void Dispose(bool disposing)
        {
            // Also detaches the appender when the form is disposed without having been closed, so
            // the root logger holds no reference to a disposed form.
            if (disposing)
                ((Hierarchy)log4net.LogManager.GetRepository()).Root.RemoveAppender(appender);
            base.Dispose(disposing);
        }

        private class DialogueAppender : AppenderSkeleton
        {
            private readonly RichProgressDialogueWithLogger dialogue;

            public DialogueAppender(RichProgressDialogueWithLogger dialogue)
            {
                this.dialogue = dialogue;
            }

            protected override void Append(LoggingEvent loggingEvent)
            {
                // The appender's layout is not used; for level ERROR, message "Save failed" and an
                // exception whose message is "Disk full" the line is "ERROR: Save failed Disk
                // full".
                dialogue.AppendLine(loggingEvent.Level.DisplayName + ": " + loggingEvent.RenderedMessage
                    + (loggingEvent.ExceptionObject == null ? string.Empty : " " + loggingEvent.ExceptionObject.Message));
            }
        }
    }
}
