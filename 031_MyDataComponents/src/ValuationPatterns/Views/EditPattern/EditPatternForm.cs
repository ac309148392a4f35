/*
 * Pairs an editor control with a degradation curve viewer, redrawing the curves from the editor's
 * points each time the editor raises GraphDataChanged, and passes DataObjectID straight through to
 * the editor.
 */
using System.Windows.Forms;
using Cysalix.Controls.Toolkit;
using MyData.Components.Control;

namespace MyData.Components.ValuationPatterns.Views.EditPattern
{
    public partial class EditPatternForm : MyDataBaseForm
    {
        public EditPatternForm()
        {
            InitializeComponent();
            // Subscribed after InitializeComponent because the editor control only exists once
            // that has run.
            editPatternUserControl1.GraphDataChanged += RefreshGraphs;
        }

        private void RefreshGraphs(object sender, System.EventArgs e)
        {
            degradationCurveUserControl1.RefreshDegradationGraphs(editPatternUserControl1.GraphDataPoints);
        }

        [System.ComponentModel.Browsable(false)]
        public object DataObjectID
        {
            get { return editPatternUserControl1.DataObjectID; }
            set { editPatternUserControl1.DataObjectID = value; }
        }

        private void editPatternUserControl1_CancelClicked(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void editPatternUserControl1_SaveClicked(object sender, SaveEventArgs e)
        {
            // A failed save leaves the dialog open with no DialogResult set, so editing can
            // continue.
            if (!e.SaveSuccessfull) { return; }

            DialogResult = DialogResult.OK;
            Close();
        }

    }
}
