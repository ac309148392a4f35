/*
 * Wraps the generate control in a form. The two-argument constructor gives the control the
 * presenter and parent window; the parameterless one leaves them unset.
 */
using System.Windows.Forms;

namespace MyData.Components.CustomReport
{
    public partial class CustomReportGenerateDialog : MyData.Components.Control.MyDataBaseForm
    {
        public CustomReportGenerateDialog()
        {
            InitializeComponent();
        }

        public CustomReportGenerateDialog(ICustomReportGeneratePresenter presenter, IWin32Window parentFormHandler)
        {
            InitializeComponent();
            customReportGenerateControl1.SetDefaultValue(presenter, parentFormHandler);
        }
    }
}
