/*
 * Report of overdue PM items with a date picker and a grid. Initialize must run before any
 * refresh: it stores the categories and navigation service, builds a view wrapper around the
 * binding source and grid, and creates the presenter. It also restores any saved grid layout.
 * Refresh passes the chosen date and categories to the presenter. Double-click and Skip act on the
 * focused row, and Skip refreshes the report after an OK.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Data.Database;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Services;
using MyData.Util;

namespace MyData.MyWork.Modules.PreventativeMaintenance.Views
{
    /// <summary>
    /// The PM items overdue at a date, by meter and by days (one row each): choose the date and
    /// refresh; a double-click opens the row's asset, Skip moves the row's item on.
    /// </summary>
    public class PMItemDueReportUserControl : XtraUserControl
    {
        private readonly DateEdit dateEdit = new DateEdit { Dock = DockStyle.Left, Width = 120 };
        private readonly SimpleButton refreshButton = new SimpleButton { Text = "Refresh", Dock = DockStyle.Left };
        private readonly SimpleButton skipButton = new SimpleButton { Text = "Skip", Dock = DockStyle.Left };
        private readonly GridControl gridControl = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView gridView = new GridView();
        private readonly BindingSource bindingSource = new BindingSource();
        private List<IAssetCategoryMetadata> _metadatas;
        private IAssetNavigationService _assetNavigationService;
        private PMItemDueReportPresenter _presenter;

        public PMItemDueReportUserControl()
        {
            // The grid and its view are linked in both directions. The grid binds to the binding
            // source, which the view wrapper receives in Initialize, so data set there reaches the
            // grid.
            gridControl.MainView = gridView;
            gridView.GridControl = gridControl;
            gridControl.DataSource = bindingSource;
            var top = new Panel { Dock = DockStyle.Top, Height = 26 };
            // Docked left in reverse order of this array, so the date editor appears first, then
            // Refresh, then Skip.
            top.Controls.AddRange(new Control[] { skipButton, refreshButton, dateEdit });
            Controls.Add(gridControl);
            Controls.Add(top);
            // The report starts at today's date.
            dateEdit.EditValue = DateTime.Today;
            refreshButton.Click += (s, e) => RefreshReport();
            skipButton.Click += (s, e) => SkipFocusedItem();
            gridView.DoubleClick += (s, e) => GoToFocusedAsset();
        }

        private static string LayoutPath
        {
            get { return Path.Combine(MDUtilities.ApplicationDataPath, "PMItemOverdueReport.xml"); }
        }

        public void Initialize(IEnumerable<IAssetCategoryMetadata> metadatas, IAssetNavigationService assetNavigationService, IDatabaseService databaseService)
        {
            _metadatas = metadatas.ToList();
            _assetNavigationService = assetNavigationService;
            // AssignAsset runs on the view wrapper before the presenter is built around it; this
            // order must be kept.
            var view = new PreventativeMaintenanceOverdueReportView(_metadatas, databaseService, bindingSource, gridControl, this);
            view.AssignAsset();
            _presenter = new PMItemDueReportPresenter(view, databaseService);
            // Only a layout saved earlier by SaveGridViewLayout is restored; on first use the
            // default layout stays.
            if (File.Exists(LayoutPath)) gridView.RestoreLayoutFromXml(LayoutPath);
        }

        public void RefreshReport()
        {
            // Needs Initialize first, since _presenter is null until then.
            _presenter.Refresh(dateEdit.DateTime, _metadatas);
        }

        public void SaveGridViewLayout()
        {
            gridView.SaveLayoutToXml(LayoutPath);
        }

        private PMItemSplitViewWrapper FocusedItem
        {
            // Null when no row is focused or the focused row is not a split view wrapper, such as
            // a group row.
            get { return gridView.GetFocusedRow() as PMItemSplitViewWrapper; }
        }

        private void GoToFocusedAsset()
        {
            var item = FocusedItem;
            if (item != null && _assetNavigationService != null)
                _assetNavigationService.GoToAsset(item.AssetCategory, item.Asset.UniqueId);
        }

        private void SkipFocusedItem()
        {
            var item = FocusedItem;
            if (item == null) return;
            using (var form = new SkipPMForm(item))
            {
                // The report is reloaded only when the skip dialog ends with OK, so a cancelled
                // skip keeps the current rows.
                if (form.ShowDialog(this) == DialogResult.OK) RefreshReport();
            }
        }
    }
}
