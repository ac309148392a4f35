/*
 * Shows the PM due predictions for the given asset categories. The constructor builds the grid on
 * a BindingSource and hands that source, the grid and the form to a PMDuePredictionReportView. A
 * SelectPMDuePredictionReportPresenter then fills the rows through that view. Nothing loads until
 * RefreshReport runs. After that, a double-click navigates to the focused row's asset, and Skip
 * opens a SkipPMForm and refreshes that one item when it returns OK.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Data.Database;
using DevExpress.XtraGrid.Views.Grid;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Control;
using MyData.Components.Services;
using MyData.MyWork.Controls;
using MyData.MyWork.Modules.PreventativeMaintenance.Views;
using MyData.MyWork.Modules.PreventativeMaintenance.Views.SelectPMItemDuePrediction;

namespace MyData.MyWork.Reports
{
    /// <summary>
    /// The PM items of the categories with the date each is predicted to fall due (by meter use or
    /// by days, whichever comes first): Refresh loads them, a double-click opens the row's asset,
    /// Skip moves the row's item on.
    /// </summary>
    public class SelectPMItemDuePredictionReportForm : MyDataBaseForm
    {
        private readonly List<IAssetCategoryMetadata> _metadatas;
        private readonly IAssetNavigationService _assetNavigationService;
        private readonly GridView gridView;
        private readonly BindingSource bindingSource = new BindingSource();
        private readonly SelectPMDuePredictionReportPresenter _presenter;

        public SelectPMItemDuePredictionReportForm(IAssetNavigationService assetNavigationService, IEnumerable<IAssetCategoryMetadata> metadatas, IDatabaseService databaseService)
        {
            Text = "Preventative Maintenance Due Prediction Report";
            Width = 1090;
            Height = 600;
            // The categories are copied once so every refresh uses the same list.
            _metadatas = metadatas.ToList();
            _assetNavigationService = assetNavigationService;
            gridView = ListGridHelper.AddGrid(this, "duePrediction", false, 0, "Asset.AssetID", "Asset.AssetName", "ProgramName", "Type", "DueDate",
                "IsOverDue", "MeterCurrent", "MeterNextDue", "MeterToPM", "AvgPerDay", "DateLastDone", "EstimatedQuantity", "CurrentWorkTicket");
            // The grid shows whatever the presenter puts into this BindingSource through the view.
            gridView.GridControl.DataSource = bindingSource;
            gridView.DoubleClick += (sender, e) => GoToFocusedAsset();
            ListGridHelper.AddButtons(this, ListGridHelper.Button("Close", (sender, e) => Close()),
                ListGridHelper.Button("Skip", (sender, e) => SkipFocusedItem()), ListGridHelper.Button("Refresh", (sender, e) => RefreshReport()));
            var view = new PMDuePredictionReportView(_metadatas, databaseService, bindingSource, gridView.GridControl, this);
            _presenter = new SelectPMDuePredictionReportPresenter(view, databaseService);
        }

        /// <summary>
        /// The constructor does not load any rows, so the form stays empty until this is called.
        /// </summary>
        public void RefreshReport()
        {
            _presenter.Refresh(_metadatas);
        }

        private PMItemDuePredictionWrapper FocusedItem
        {
            // This is null when no row is focused or the row is not a PMItemDuePredictionWrapper.
            get { return gridView.GetFocusedRow() as PMItemDuePredictionWrapper; }
        }

        private void GoToFocusedAsset()
        {
            var item = FocusedItem;
            // When no navigation service was given, a double-click does nothing.
            if (item != null && _assetNavigationService != null)
                _assetNavigationService.GoToAsset(item.PmItem.AssetCategory, item.Asset.UniqueId);
        }

        private void SkipFocusedItem()
        {
            var item = FocusedItem;
            if (item == null) return;
            // The dialog is disposed once it closes.
            using (var form = new SkipPMForm(item))
            {
                // Only the skipped item is refreshed, and only when the dialog returns OK.
                if (form.ShowDialog(this) == DialogResult.OK) _presenter.Refresh(item);
            }
        }
    }
}
