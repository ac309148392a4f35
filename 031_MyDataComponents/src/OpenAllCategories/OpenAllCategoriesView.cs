/*
 * A tool form with a grid bound to a results table of five text columns and a button that runs a
 * full pass on the UI thread. For each asset category, taken in display-name order, the pass asks
 * the navigation service to go to that category and records the response or the exception message
 * in one row. It then compares each common field's label with the category's own description of
 * that field, adding one row per difference. The pass ends with a status message.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using MyData.Components.Control;

namespace MyData.Components.OpenAllCategories
{
    /// <summary>
    /// Service tool: opens every asset category's record form in turn and lists, for each, whether
    /// it opened, and the fields shared by all categories whose label differs from the common one.
    /// </summary>
    public class OpenAllCategoriesView : MyDataBaseForm
    {
        private readonly IOpenAllCategoriesPresenter presenter;
        private readonly GridControl resultGridControl = new GridControl { Dock = DockStyle.Fill };
        private readonly DataTable results = new DataTable("Results");

        public OpenAllCategoriesView(IOpenAllCategoriesPresenter presenter)
        {
            this.presenter = presenter;
            Text = "Open All Categories";
            ClientSize = new Size(640, 420);

            results.Columns.Add("Category");
            results.Columns.Add("Result");
            results.Columns.Add("Field");
            results.Columns.Add("Common Label");
            results.Columns.Add("Category Label");
            var view = new GridView(resultGridControl);
            resultGridControl.MainView = view;
            resultGridControl.DataSource = results;

            var run = new SimpleButton { Text = "Open All", Dock = DockStyle.Bottom };
            run.Click += (sender, e) => openAll();
            Controls.Add(resultGridControl);
            Controls.Add(run);
        }

        private void openAll()
        {
            // Clear removes the previous pass's rows but keeps the columns, so the grid stays
            // bound.
            results.Clear();
            // The common table is read once per pass and held as a list, so it can be walked again
            // for every category.
            var commonFields = presenter.GetCommonTable().AsEnumerable().ToList();
            foreach (var category in presenter.PresenterAssetRegisterService.GetAllAssetCategories().OrderBy(c => c.UIMetadata.DisplayName))
            {
                string result;
                // A category that throws does not stop the pass; the exception's message takes the
                // place of the response in the Result column.
                try
                {
                    var response = presenter.PresenterAssetNavigationService.GoToAsset(category.Identifier, -1);
                    result = response.ToString();
                }
                catch (Exception e)
                {
                    result = e.Message;
                }
                results.Rows.Add(category.UIMetadata.DisplayName, result, null, null, null);

                foreach (var common in commonFields)
                {
                    var field = category.DataMetadata.GetFieldItem((string)common["ref"]);
                    // TrimEnd strips every trailing colon, so "Asset Name:" and "Asset Name::"
                    // both become "Asset Name"; the comparison is exact and case-sensitive, and
                    // fields the category lacks are skipped.
                    var commonLabel = ((string)common["description"]).TrimEnd(':');
                    if (field != null && field.Description != commonLabel)
                        results.Rows.Add(category.UIMetadata.DisplayName, null, field.RefName, commonLabel, field.Description);
                }
            }
            // The count comes from the service's AssetCategoriesCount, not from the rows added,
            // and it is reported even if some categories failed to open.
            presenter.PresenterMessageService.DisplayStatusMessage(string.Format("{0} categories opened.", presenter.PresenterAssetRegisterService.AssetCategoriesCount));
        }
    }
}
