/*
 * Collects a split of one asset into several new ones in a dialog built in code: an effective
 * date, a grid of new asset IDs with their split percentages, and, for the selected row, a units
 * grid and a read-only components grid. The main presenter owns the data context the grids bind
 * to. It also hands out a detail presenter for each asset ID, recomputes values when a unit
 * changes and sums the percentages. Row selection drives showDetail, which rebuilds the right-hand
 * side only when the selected asset ID changes. Unit edits go through unitsChanged, and every path
 * ends in showTotal so the label stays current. OK and Cancel only close the form with a
 * DialogResult for the caller to act on.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid;
using MyData.Components.AssetSplit.DataContext;
using MyData.Components.AssetSplit.Interface;
using MyData.Components.AssetSplit.Views.NewValue;

namespace MyData.Components.AssetSplit
{
    /// <summary>
    /// The split of an asset into new ones: the effective date, the new assets' IDs (each new and
    /// unused) with their share of the original, and for the new asset picked its unit fields
    /// (length, area...) whose values against the original's make each valuation component's share
    /// (all components of an asset must take the same share). OK leaves the presenter to check the
    /// split (shares summing to 100, the date) and do it.
    /// </summary>
    public class AssetSplitMainView : XtraForm
    {
        private readonly IAssetSplitMainPresenter _presenter;
        private readonly SplitFormDataContext _dataContext;
        private readonly DateEdit effectiveDateEdit;
        private readonly TextEdit newIdEdit;
        private readonly DataGridView newAssetsGrid;
        private readonly PropertyGridControl unitsGrid;
        private readonly DataGridView componentsGrid;
        private readonly LabelControl totalLabel;
        /// <summary>
        /// Together with _detailAssetId this caches what the right-hand side shows; both are null
        /// when no row is selected, and showDetail compares against them to skip rebuilding.
        /// </summary>
        private IAssetSplitDetailPresenter _detailPresenter;
        private string _detailAssetId;

        public AssetSplitMainView(IAssetSplitMainPresenter presenter)
        {
            // Checked before anything else because the data context is read from the presenter on
            // the next lines.
            if (presenter == null) throw new ArgumentNullException("presenter");
            _presenter = presenter;
            _dataContext = presenter.MainViewDataContext;
            // DateTime.MinValue counts as "no date yet", so the editor opens on today instead of
            // year 1.
            if (_dataContext.EffectiveDate == DateTime.MinValue)
                _dataContext.EffectiveDate = DateTime.Today;

            Text = string.Format("Split {0} ({1})", _dataContext.OriginalAssetId, _dataContext.AssetCategoryLabel);
            ClientSize = new Size(820, 480);
            MinimizeBox = false;
            ShowInTaskbar = false;

            effectiveDateEdit = new DateEdit { Name = "effectiveDateEdit", EditValue = _dataContext.EffectiveDate, Width = 120 };
            effectiveDateEdit.EditValueChanged += delegate
            {
                // EditValue is null when the editor is cleared; then the context keeps its last
                // valid date rather than taking a blank.
                if (effectiveDateEdit.EditValue is DateTime) _dataContext.EffectiveDate = (DateTime)effectiveDateEdit.EditValue;
            };
            var top = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            top.Controls.Add(new LabelControl { Text = "Effective date:" });
            top.Controls.Add(effectiveDateEdit);

            // the new assets
            newIdEdit = new TextEdit { Name = "newIdEdit", Width = 140 };
            var addButton = new SimpleButton { Text = "Add", Name = "addButton" };
            // The raw text goes in untrimmed; AddNewAsset trims and validates it.
            addButton.Click += delegate { AddNewAsset(newIdEdit.Text); };
            var removeButton = new SimpleButton { Text = "Remove", Name = "removeButton" };
            removeButton.Click += delegate
            {
                var item = SelectedItem;
                if (item != null) _dataContext.RemoveId(item.AssetID);
                // Removing the bound item moves or clears the grid's current row, so showDetail
                // either loads the next row's detail or empties the right-hand side.
                showDetail();
            };
            var idBar = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            idBar.Controls.Add(new LabelControl { Text = "New asset ID:" });
            idBar.Controls.Add(newIdEdit);
            idBar.Controls.Add(addButton);
            idBar.Controls.Add(removeButton);

            newAssetsGrid = new DataGridView
            {
                Dock = DockStyle.Fill, Name = "newAssetsGrid", AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false,
                AutoGenerateColumns = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
            };
            // IDs are validated only when added, so the column is read-only to stop an unchecked
            // ID being typed in place.
            newAssetsGrid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "AssetID", HeaderText = "Asset ID", ReadOnly = true, Name = "AssetID" });
            newAssetsGrid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "AssetSplitPercentage", HeaderText = "Split (%)", Name = "AssetSplitPercentage" });
            newAssetsGrid.DataSource = _dataContext.NewAssets;
            newAssetsGrid.SelectionChanged += delegate { showDetail(); };
            // Percentage edits in the grid change the total, so the label is recomputed on every
            // committed cell change.
            newAssetsGrid.CellValueChanged += delegate { showTotal(); };
            // Setting ThrowException to false stops the grid raising the exception when a typed
            // percentage cannot be converted to the bound property.
            newAssetsGrid.DataError += (sender, e) => { e.ThrowException = false; };
            totalLabel = new LabelControl { Dock = DockStyle.Bottom, Name = "totalLabel" };

            // WinForms docks from the end of the Controls collection backwards, so idBar and
            // totalLabel, added after it, take their edges first and the Fill grid gets the rest.
            var left = new Panel { Dock = DockStyle.Fill };
            left.Controls.Add(newAssetsGrid);
            left.Controls.Add(idBar);
            left.Controls.Add(totalLabel);

            // the picked new asset's units and components
            unitsGrid = new PropertyGridControl { Dock = DockStyle.Top, Height = 150, Name = "unitsGrid", AutoGenerateRows = false };
            // Only changes reported for column index 1 trigger a recomputation; changes in other
            // columns are ignored.
            unitsGrid.CellValueChanged += (sender, e) => { if (e.ColumnIndex == 1) unitsChanged(); };
            componentsGrid = new DataGridView
            {
                Dock = DockStyle.Fill, Name = "componentsGrid", AllowUserToAddRows = false, AllowUserToDeleteRows = false, ReadOnly = true,
                RowHeadersVisible = false, AutoGenerateColumns = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
            };
            componentsGrid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "ComponentDisplayName", HeaderText = "Component" });
            componentsGrid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "UnitValue_Original", HeaderText = "Original units" });
            componentsGrid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "UnitValue_New", HeaderText = "New units" });
            componentsGrid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Percentage", HeaderText = "Share (%)" });
            componentsGrid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "RVValue_New", HeaderText = "New RV" });
            var right = new Panel { Dock = DockStyle.Fill };
            right.Controls.Add(componentsGrid);
            right.Controls.Add(unitsGrid);

            var split = new SplitContainer { Dock = DockStyle.Fill, Name = "splitContainer" };
            split.Panel1.Controls.Add(left);
            split.Panel2.Controls.Add(right);

            var okButton = new SimpleButton { Text = "OK", Name = "okButton", DialogResult = DialogResult.OK };
            var cancelButton = new SimpleButton { Text = "Cancel", Name = "cancelButton", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(cancelButton);
            buttons.Controls.Add(okButton);
            // Enter presses OK, so a typed ID is added only through the Add button, not by
            // pressing Enter in newIdEdit.
            AcceptButton = okButton;
            CancelButton = cancelButton;

            // The Fill container is added first so that top and buttons, added after it, dock to
            // their edges before it fills the remaining space.
            Controls.Add(split);
            Controls.Add(top);
            Controls.Add(buttons);
            // Shows the total for any new assets already in the context before a row is selected.
            showTotal();
        }

        /// <summary>
        /// Adds a new asset (its share 100% at first) when the ID is given, not taken and not
        /// already one of the new ones; otherwise says why not.
        /// </summary>
        public bool AddNewAsset(string assetId)
        {
            // The validator is given the context's restricted IDs, which it checks the new value
            // against. Trimming makes " A1 " and "A1" the same ID, and null stays null.
            var newValue = new NewValueDataContext(_dataContext.RestrictedAssetIds) { NewValue = assetId == null ? null : assetId.Trim() };
            // An empty ID also takes the error path, so the message shown is whatever GetError
            // reports for the empty value.
            if (string.IsNullOrEmpty(newValue.NewValue) || !newValue.IsNewValueValid)
            {
                var info = new DevExpress.XtraEditors.DXErrorProvider.ErrorInfo();
                newValue.GetError(info);
                newIdEdit.ErrorText = info.ErrorText;
                return false;
            }
            newIdEdit.ErrorText = string.Empty;
            _dataContext.AddNewId(newValue.NewValue);
            newIdEdit.Text = string.Empty;
            // AddNewId puts the new item last in NewAssets; for example, with two assets already
            // present, the new one is at index 2.
            var index = _dataContext.NewAssets.Count - 1;
            // The bound check covers the case where the grid has not yet produced a row for the
            // new item; selecting the row when it exists raises SelectionChanged.
            if (index >= 0 && index < newAssetsGrid.Rows.Count)
                newAssetsGrid.CurrentCell = newAssetsGrid.Rows[index].Cells[0];
            // Called explicitly as well because setting CurrentCell may not raise
            // SelectionChanged, for example when the row was already current. The ID check in
            // showDetail makes a second call cheap.
            showDetail();
            return true;
        }

        private AssetSplitItem SelectedItem
        {
            // Null both when no row is current and when the bound item is not an AssetSplitItem.
            get { return newAssetsGrid.CurrentRow == null ? null : newAssetsGrid.CurrentRow.DataBoundItem as AssetSplitItem; }
        }

        private void showDetail()
        {
            var item = SelectedItem;
            if (item == null)
            {
                // With nothing selected, the cache and both right-hand grids are cleared so no
                // stale asset's units can be edited.
                _detailPresenter = null;
                _detailAssetId = null;
                unitsGrid.Rows.Clear();
                unitsGrid.SelectedObject = null;
                componentsGrid.DataSource = null;
                showTotal();
                return;
            }
            // Reselecting the same asset keeps the existing presenter and its edited units. A null
            // presenter is not cached, so the next call asks again.
            if (item.AssetID == _detailAssetId && _detailPresenter != null)
                return;
            _detailAssetId = item.AssetID;
            // The presenter may return null or null fields; each use below checks for that and
            // leaves the grids empty.
            _detailPresenter = _presenter.GetAssetSplitDetailPresenter(item.AssetID);
            // BeginUpdate and EndUpdate wrap the clear-and-refill so the grid redraws once, not
            // once per row.
            unitsGrid.BeginUpdate();
            unitsGrid.Rows.Clear();
            if (_detailPresenter != null && _detailPresenter.CalculatedFields != null)
                foreach (var row in _detailPresenter.CalculatedFields)
                    unitsGrid.Rows.Add(row);
            unitsGrid.EndUpdate();
            unitsGrid.SelectedObject = _detailPresenter == null ? null : _detailPresenter.FieldsRowView;
            componentsGrid.DataSource = _detailPresenter == null ? null : _detailPresenter.ComponentsDataSource;
            showTotal();
        }

        private void unitsChanged()
        {
            if (_detailPresenter == null) return;
            // The presenter gets the edited row, the asset ID and its detail presenter. The grids
            // are then redrawn so that values changed in their bound objects, such as component
            // shares and the new asset's percentage, appear.
            _presenter.UpdateDimensionValues(_detailPresenter.FieldsRowView.Row, _detailAssetId, _detailPresenter);
            componentsGrid.Refresh();
            newAssetsGrid.Refresh();
            showTotal();
        }

        private void showTotal()
        {
            // Only the shown asset's errors are considered, and only the first is appended. For
            // example, a total of 62.5 with one error gives "Total: 62.5%  " followed by that
            // error. The 0.## format prints 100 as "100" and 33.333 as "33.33".
            var errors = _detailPresenter == null ? new string[0] : _detailPresenter.Errors;
            totalLabel.Text = string.Format("Total: {0:0.##}%{1}", _presenter.GetTotalPercentage(_dataContext.NewAssets),
                                            errors.Length > 0 ? "  " + errors.First() : string.Empty);
        }
    }
}
