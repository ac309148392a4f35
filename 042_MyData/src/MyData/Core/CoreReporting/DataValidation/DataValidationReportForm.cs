/*
 * Shows data validation results in a grid bound to a presenter's result list, and opens the asset
 * behind a row when the user double-clicks it. The form builds the presenter from the services
 * passed in. It uses the report metadata's title for both the caption and the export header.
 * Export runs through a drop-down button tied to the same grid, and a bottom panel holds that
 * button and the Close button.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Cysalix.Controls.GridControlExport;
using Cysalix.Data.Database;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Services;

namespace MyData.Core.CoreReporting.DataValidation
{
    /// <summary>
    /// The data integrity report: one row per error its presenter found (category, asset,
    /// message, related fields); double-clicking a row opens the asset.
    /// </summary>
    public class DataValidationReportForm : XtraForm
    {
        private readonly GridControl gridControl = new GridControl { Dock = DockStyle.Fill, Name = "gridControl" };
        private readonly ExportToDropDownButton exportButton = new ExportToDropDownButton { Text = "Export To", Name = "exportButton" };

        public DataValidationReportForm(IEnumerable<IAssetCategoryMetadata> assetCategories, IReportMetaData reportMetaData,
            IAssetNavigationService navigationService, IDatabaseService databaseService)
        {
            Presenter = new DataValidationReportFormPresenter(assetCategories, navigationService, databaseService);
            Text = reportMetaData.ReportTitle;
            Width = 900;
            Height = 600;

            // The presenter is created first, so its Results can be bound here.
            gridControl.DataSource = Presenter.Results;
            gridControl.DoubleClick += (sender, e) => GotoFocusedAsset();
            exportButton.ReportExportHeader = reportMetaData.ReportTitle;
            // The footer time is taken when the form is constructed, not when an export runs.
            exportButton.ReportExportFooter = string.Format("Generated on: {0}", DateTime.Now);
            exportButton.GridControl = gridControl;

            var close = new SimpleButton { Text = "Close", Name = "closeButton" };
            close.Click += (sender, e) => Close();
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.AddRange(new Control[] { close, exportButton });
            // The filling grid is added before the bottom-docked panel so that it is docked last
            // and takes only the space the panel leaves; in the other order the grid would cover
            // the buttons.
            Controls.Add(gridControl);
            Controls.Add(buttons);
        }

        public DataValidationReportFormPresenter Presenter { get; private set; }

        private void GotoFocusedAsset()
        {
            var view = gridControl.MainView as GridView;
            // Nothing happens when the main view is not a GridView or no row is focused, because
            // both cases leave error null.
            var error = view == null ? null : view.GetFocusedRow() as DataValidationReportFormPresenter.BindingObject;
            if (error != null)
            {
                Presenter.GotoAsset(error.CategoryIdentifier, error.AssetId);
            }
        }
    }
}
