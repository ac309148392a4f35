/*
 * Shows one asset's valuation path with one tab per dictionary entry. Each tab holds a movement
 * grid sorted by SortedIndex, a detail grid filtered to the selected movement, and optionally a
 * grid of graph points. ShowPaths rebuilds every tab from a dictionary. The constructor calls it
 * with the given paths, and Refresh calls it again with what the service builds for the same
 * category, unique ID and the edited date.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.ValuationPath;

namespace MyData.Core.ValuationPath
{
    /// <summary>
    /// The valuation path of one asset: a tab per valuation component with its movements over the
    /// financial year in their order, the dated entries of the selected movement and the points
    /// of its value graph. When allowed, another statement date can be chosen and the service
    /// builds the path again for it.
    /// </summary>
    public class ValuationPathView : XtraForm
    {
        /// <summary>
        /// Category and unique ID are kept only so Refresh can ask the service for the same asset
        /// again.
        /// </summary>
        private readonly IAssetCategoryMetadata _assetCategory;
        private readonly int _uniqueId;
        private readonly IValuationPathService _service;
        private readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill, Name = "tabs" };
        private readonly DateEdit statementDateEdit = new DateEdit { Name = "statementDateEdit", Width = 120 };

        public ValuationPathView(IAssetCategoryMetadata assetCategory, int uniqueId, string assetId,
            Dictionary<string, ValuationPathDataSet> valuationPaths, DateTime statementDate, IValuationPathService service,
            bool allowStatementDateChange, bool showGraphPoints)
        {
            _assetCategory = assetCategory;
            _uniqueId = uniqueId;
            _service = service;
            ShowGraphPoints = showGraphPoints;
            Text = string.Format("Valuation Path - {0} {1}", assetCategory.UIMetadata.DisplayName, assetId);
            Width = 900;
            Height = 640;
            StartPosition = FormStartPosition.CenterParent;

            statementDateEdit.DateTime = statementDate;
            statementDateEdit.Enabled = allowStatementDateChange;
            var refresh = new SimpleButton { Text = "Refresh", Name = "refreshButton", Enabled = allowStatementDateChange };
            // Each refresh replaces every tab, so selections in the old grids are lost.
            refresh.Click += (sender, e) => ShowPaths(_service.GenerateValuationPathDataSet(_assetCategory, statementDateEdit.DateTime, _uniqueId));
            var top = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            top.Controls.AddRange(new Control[] { new Label { Text = "Statement date", AutoSize = true, Anchor = AnchorStyles.Left }, statementDateEdit, refresh });
            var close = new SimpleButton { Text = "Close", Name = "closeButton", DialogResult = DialogResult.OK };
            var bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            bottom.Controls.Add(close);

            // Added before the docked panels because WinForms docks the last-added control first.
            // That way the Fill tab control takes only the space the top and bottom bars leave.
            Controls.Add(tabs);
            Controls.Add(top);
            Controls.Add(bottom);
            // Escape triggers the Close button, whose DialogResult OK is what ShowDialog returns.
            CancelButton = close;
            ShowPaths(valuationPaths);
        }

        private bool ShowGraphPoints { get; set; }

        /// <summary>
        /// The tab pages shown, one per valuation component.
        /// </summary>
        public TabControl.TabPageCollection Pages
        {
            get { return tabs.TabPages; }
        }

        private void ShowPaths(Dictionary<string, ValuationPathDataSet> valuationPaths)
        {
            tabs.TabPages.Clear();
            // A null dictionary leaves the form with no tabs.
            if (valuationPaths == null)
            {
                return;
            }
            foreach (var path in valuationPaths)
            {
                var movements = new DataView(path.Value.ValuationPath) { Sort = "SortedIndex" };
                var details = new DataView(path.Value.Detail);
                var movementGrid = Grid(movements, "movementGrid");
                var detailGrid = Grid(details, "detailGrid");
                // Shows only detail rows whose ValuationPathID equals the selected movement's ID.
                // With no current row, the filter "1 = 0" matches nothing and the detail grid
                // empties. The ID is written unquoted into the expression, as a number.
                movementGrid.SelectionChanged += (sender, e) =>
                {
                    var selected = movementGrid.CurrentRow == null ? null : movementGrid.CurrentRow.DataBoundItem as DataRowView;
                    details.RowFilter = selected == null ? "1 = 0" : string.Format("ValuationPathID = {0}", selected["ID"]);
                };

                // Rows share the height evenly: 50% each for two grids, about 33.3% each when the
                // graph grid makes three.
                var layout = new TableLayoutPanel { Dock = DockStyle.Fill, RowCount = ShowGraphPoints ? 3 : 2, ColumnCount = 1 };
                for (int i = 0; i < layout.RowCount; i++)
                {
                    layout.RowStyles.Add(new RowStyle(SizeType.Percent, 100f / layout.RowCount));
                }
                layout.Controls.Add(movementGrid, 0, 0);
                layout.Controls.Add(detailGrid, 0, 1);
                if (ShowGraphPoints)
                {
                    // Graph points are grouped by value type, then ordered by date and sort order
                    // within each type.
                    layout.Controls.Add(Grid(new DataView(path.Value.ValuationPathGraphSource) { Sort = "ValueType, Date, SortOrder" }, "graphGrid"), 0, 2);
                }
                // The dictionary key becomes the tab title, and tabs follow the dictionary's
                // enumeration order.
                tabs.TabPages.Add(new TabPage(path.Key) { Controls = { layout } });
            }
        }

        /// <summary>
        /// Read-only grids with whole-row selection and no new-row placeholder, so every row the
        /// selection handler sees is a bound data row.
        /// </summary>
        private static DataGridView Grid(DataView source, string name)
        {
            return new DataGridView
            {
                Dock = DockStyle.Fill,
                Name = name,
                ReadOnly = true,
                AllowUserToAddRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                DataSource = source
            };
        }
    }
}
