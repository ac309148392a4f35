using System.Windows.Forms;

namespace MyData.Components.Services
{
    /// <summary>
    /// Shows the application's message boxes and status-bar messages.
    /// </summary>
    public interface IMessageService
    {
        /// <summary>Shows a message under the application's name, over the main window.</summary>
        DialogResult ShowMessage(string text, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1);

        /// <summary>Shows a message with its own caption, over the main window.</summary>
        DialogResult ShowMessage(string caption, string text, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton);

        DialogResult ShowMessage(IWin32Window owner, string caption, string text, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton);

        /// <summary>Writes a message into the main window's status bar.</summary>
        void DisplayStatusMessage(string message);
    }
}
