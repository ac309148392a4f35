/*
 * Grid control that lists the scaling calculators of a data metadata and opens an edit dialog for
 * the selected one. The presenter is created after InitializeComponent and called when the control
 * loads; it fills the grid through SetXmlScalings. Double-clicking a row or pressing Edit sends
 * the selection back through the presenter to ShowEditScalingForm, which records whether any edit
 * changed a scaling.
 */
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using MyData.Components.XmlCalculations.Calculators;
using MyData.Metadata;

namespace MyData.Components.Scaling.Views.SelectScaling
{
    using System;
    using System.Windows.Forms;

    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Views.Base;

    using MyData.Components.Scaling.Views.DataWrappers;

    public partial class SelectScalingUserControl : XtraUserControl, ISelectScalingView
    {
        private readonly SelectScalingPresenter presenter;

        /// <summary>
        /// Set once any edit dialog reports a change and never cleared, so HasChanges covers the
        /// control's whole lifetime.
        /// </summary>
        private bool hasChanges = false;

        public SelectScalingUserControl()
        {
            InitializeComponent();

            presenter = new SelectScalingPresenter(this);
        }

        protected override void OnLoad(EventArgs e)
        {
            // The presenter runs after base loading, when the designer-built grid already exists.
            base.OnLoad(e);
            presenter.OnViewReady();
        }

        private XmlScalingWrapper getSelectedObject()
        {
            // Uses the first selected row; returns null when nothing is selected or the row is not
            // a wrapper.
            int[] selectedRows = gridView.GetSelectedRows();
            if (selectedRows.Length == 0)
            {
                return null;
            }

            return gridView.GetRow(selectedRows[0]) as XmlScalingWrapper;
        }

        private void enableControlButtons(bool enabled)
        {
            editButton.Enabled = enabled;
        }

        public bool HasChanges { get { return hasChanges; } }

        private void gridControl1_DoubleClick(object sender, EventArgs e)
        {
            // Only double-clicks on a row or a row cell start an edit; clicks on headers or empty
            // space are ignored.
            GridHitInfo hitInfo = gridView.CalcHitInfo(
                gridControl.PointToClient(Control.MousePosition));

            if (hitInfo.InRow || hitInfo.InRowCell)
            {
                editButton_Click(sender, e);
            }
        }

        private void gridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // int.MinValue is the grid's invalid row handle, so Edit is disabled whenever no row
            // has focus.
            enableControlButtons(e.FocusedRowHandle != int.MinValue);
        }

        private void editButton_Click(object sender, EventArgs e)
        {
            XmlScalingWrapper wrapper = getSelectedObject();
            if (wrapper == null)
            {
                return;
            }

            presenter.Edit(wrapper.XmlCalculator);
        }

        #region ISelectScalingView implementation

        [Browsable(false)]
        public IDataMetadata DataMetadata
        {
            get
            {
                return presenter.DataMetadata;
            }
            set
            {
                presenter.DataMetadata = value;
            }
        }

        public void SetXmlScalings(IDataMetadata dataMetadata)
        {
            IList<XmlScalingWrapper> wrappers = new List<XmlScalingWrapper>();
            foreach (ICalculation calculation in dataMetadata.GetCalculationsByCalculatorType<ScalingCalculator>())
            {
                wrappers.Add(new XmlScalingWrapper(
                                      (ScalingCalculator)calculation.GetCalculator(), DataMetadata));
            }

            // Replacing the data source rebinds the grid to the new wrapper list.
            bindingSource.DataSource = wrappers;
        }

        public void ShowEditScalingForm(ScalingCalculator calculator)
        {
            if (calculator == null)
            {
                return;
            }

            // Modal dialog, disposed on exit; its change flag is read before disposal.
            using (EditScalingForm editForm = new EditScalingForm(calculator))
            {
                editForm.ShowDialog(this);

                if (editForm.HasScalingChanged)
                {
                    hasChanges = true;
                }
            }
        }

        #endregion
    }
}
