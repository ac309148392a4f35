/*
 * Shows message boxes and status text for the main window. The shorter ShowMessage overloads fill
 * in the application name as caption and the main window as owner, then pass on to the full
 * overload. Calls from other threads are moved onto the owner's thread.
 */
using System.Linq;
using System.Windows.Forms;
using Cysalix.Common.ApplicationCustomization;
using DevExpress.XtraEditors;

namespace MyData.Components.Services
{
    /// <summary>
    /// The message service of the main window: boxes are shown over it (or over the owner given)
    /// under the application's name, status messages go to the stretching label of its status strip.
    /// </summary>
    public class MessageService : IMessageService
    {
        private readonly Form mainWindow;
        private readonly IApplicationResourceDescriptor applicationResourceDescriptor;

        public MessageService(Form mainWindow, IApplicationResourceDescriptor applicationResourceDescriptor)
        {
            this.mainWindow = mainWindow;
            this.applicationResourceDescriptor = applicationResourceDescriptor;
        }

        public DialogResult ShowMessage(string text, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1)
        {
            // With no resource descriptor, the caption is empty.
            return ShowMessage(applicationResourceDescriptor == null ? string.Empty : applicationResourceDescriptor.ApplicationName, text, buttons, icon, defaultButton);
        }

        public DialogResult ShowMessage(string caption, string text, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return ShowMessage(mainWindow, caption, text, buttons, icon, defaultButton);
        }

        public DialogResult ShowMessage(IWin32Window owner, string caption, string text, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            var control = owner as System.Windows.Forms.Control;
            // Invoke waits for the UI thread, so the caller still receives the button pressed.
            // Owners that are not controls, or whose handle is not yet created, are shown on the
            // calling thread.
            if (control != null && control.IsHandleCreated && control.InvokeRequired)
                return (DialogResult)control.Invoke(new System.Func<DialogResult>(() => ShowMessage(owner, caption, text, buttons, icon, defaultButton)));

            return XtraMessageBox.Show(owner, text, caption, buttons, icon, defaultButton);
        }

        public void DisplayStatusMessage(string message)
        {
            // Status messages sent before the window exists or after it is disposed are dropped.
            if (mainWindow == null || mainWindow.IsDisposed)
                return;

            if (mainWindow.IsHandleCreated && mainWindow.InvokeRequired)
            {
                // BeginInvoke queues the update without waiting, so the caller never blocks on the
                // UI thread.
                mainWindow.BeginInvoke(new MethodInvoker(() => DisplayStatusMessage(message)));
                return;
            }

            // Only status strips placed directly on the main window are searched. The first label
            // set to Spring gets the text; if there is none, nothing happens.
            var label = mainWindow.Controls.OfType<StatusStrip>().SelectMany(strip => strip.Items.OfType<ToolStripStatusLabel>()).FirstOrDefault(item => item.Spring);
            if (label != null)
                label.Text = message;
        }
    }
}
