/*
 * The control shows two read-only grids of associated assets, children above parents, and passes
 * every user action to a presenter. SetPresenter must be called before any button or grid event
 * fires, because the handlers use the presenter field directly. Both grids share one double-click
 * handler and one cell-draw handler. The delete button's enabled state follows the child grid's
 * selection and focus events.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using Cysalix.Controls.Utilities;
using DevExpress.XtraGrid.Views.Grid;
using MyData.Components.AssociatedAssets;

namespace MyData.Components
{
    public partial class AssociatedAssetsUserControl : UserControl
    {
        private AssociatedAssetsControlPresenter presenter;

        public AssociatedAssetsUserControl()
        {
            InitializeComponent();
        }


        public void SetPresenter(AssociatedAssetsControlPresenter controlPresenter)
        {
            presenter = controlPresenter;
            // The binding sources come from the presenter, so the grids show whatever it loads
            // into them.
            parentAssetsGridControl.DataSource = presenter.ParentAssetsBindingSource;
            childAssetsGridControl.DataSource = presenter.ChildAssetsBindingSource;
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            presenter.ShowAddAssociateChildAsset();
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            // Only rows selected in the child grid are passed on, so parent rows cannot be removed
            // from here.
            var items = UIHelper.GetSelectedRows(childAssetsGridView);
            if (items.Length > 0)
            {
                presenter.RemoveAssociateAssets(items.Cast<AssociatedAsset>());
            }
        }

        private delegate void ShowGridSelectedRecord(AssociatedAsset item);

        private void gridView_DoubleClick(object sender, EventArgs e)
        {
            GridView gv = sender as GridView;
            var items = UIHelper.GetSelectedRows(gv);
            if (items.Length > 0)
            {
                // BeginInvoke defers opening the record until the double-click event has finished,
                // and only the first selected row is shown.
                BeginInvoke(new ShowGridSelectedRecord(ShowAssociatedRecordItem), (AssociatedAsset)items[0]);
            }
        }

        private void ShowAssociatedRecordItem(AssociatedAsset item)
        {
            if (item == null)
            {
                return;
            }
            presenter.ShowRecord(item);
            // Both grids are reloaded after the record call returns.
            presenter.RefreshData();
        }

        private void refreshButton_Click(object sender, EventArgs e)
        {
            presenter.RefreshData();
        }

        // Should be enabled only when child asset is selected.
        private void childAssetsGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            deleteButton.Enabled = (childAssetsGridView.SelectedRowsCount > 0);
        }

        private void childAssetsGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // int.MinValue is the grid's handle for no focused row, for example in an empty grid,
            // so the button is disabled in that case.
            deleteButton.Enabled = e.FocusedRowHandle == int.MinValue ? false : true;
        }

        // Custom Displaying Association Type
        private void assetsGridView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (e.Column.FieldName == "Type")
            {
                // A null Type is shown as parent/child, and any value not matched below keeps its
                // default text.
                if (e.CellValue == null || (AssociatedAssets.Helper.AssociationType) e.CellValue == AssociatedAssets.Helper.AssociationType.ParentChild)
                {
                    e.DisplayText = "Parent / Child";
                }
                else if ((AssociatedAssets.Helper.AssociationType) e.CellValue == AssociatedAssets.Helper.AssociationType.AssetSplit)
                {
                    e.DisplayText = "Split";
                }
                else if ((AssociatedAssets.Helper.AssociationType) e.CellValue == AssociatedAssets.Helper.AssociationType.AssetMerge)
                {
                    e.DisplayText = "Merge";
                }
            }
        }
    }
}
