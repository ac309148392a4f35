using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MyData.GIS.ArcGISEngine
{
    /// <summary>
    /// Tells the user something and returns the button pressed.
    /// </summary>
    public interface IDialogService
    {
        DialogResult Show(string message);
    }

    /// <summary>
    /// The dialog service of the configuration view: a message box.
    /// </summary>
    public class MessageBoxDialogService : IDialogService
    {
        public DialogResult Show(string message)
        {
            return XtraMessageBox.Show(message);
        }
    }
}
