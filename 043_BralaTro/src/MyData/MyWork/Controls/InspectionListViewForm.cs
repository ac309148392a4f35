/*
 * Wraps the inspection list control in a centred form titled with the configured inspection term.
 * It forwards load requests to the control, either without a filter or with an XPO
 * CriteriaOperator.
 */
using System;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using MyData.Components.Control;
using MyData.MyWork.Terminology;

namespace MyData.MyWork.Controls
{
    public partial class InspectionListViewForm : MyDataBaseForm
    {
        public InspectionListViewForm()
        {
            InitializeComponent();
            Text = String.Format("{0} List View", SMPTerminologyProvider.TerminologySource.Inspection);
        }

        internal void LoadInspections()
        {
            inspectionListViewUserControl.LoadInspections();
        }

        /// <summary>
        /// The criteria object is passed through unchanged; this form does not inspect or combine
        /// it.
        /// </summary>
        internal void LoadInspections(CriteriaOperator co)
        {
            inspectionListViewUserControl.LoadInspections(co);
        }

        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(isDisposing);
        }
    }
}
