/*
 * Hosts the export control in a fixed-border form and passes it the presenter and parent window.
 * The form refuses to close while the control reports itself disabled.
 */
using System.Windows.Forms;

namespace MyData.Components.CustomReport
{
    public partial class CustomReportExportDialog : MyData.Components.Control.MyDataBaseForm
    {
        public CustomReportExportDialog()
        {
            InitializeComponent();
        }

        public CustomReportExportDialog(ICustomReportGeneratePresenter presenter, IWin32Window parentFormHandler)
        {
            InitializeComponent();
            customReportExportControl1.SetDefaultValue(presenter, parentFormHandler);
        }

        private void CustomReportExportDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While FormDisable is true, setting e.Cancel stops the form from closing.
            e.Cancel = customReportExportControl1.FormDisable;
        }
    }
}
