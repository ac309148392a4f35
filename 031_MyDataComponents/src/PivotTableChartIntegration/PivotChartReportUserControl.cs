/*
 * Offers a category drop-down and shows report plots for the chosen category in a scrolling flow
 * panel. Plots arrive through events: RefreshPlots disposes the current plots after saving their
 * layouts, then asks every registered manager to load its plot-selected profiles for the category
 * or for "All". Each manager raises ResultReturned for a result, and the handler adds one pivot
 * table and chart control to the panel. Changing the category, clicking Refresh and closing the
 * configuration dialog all rerun RefreshPlots. Managers must be registered before a refresh for
 * their plots to appear.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Controls.PivotTableChartIntegration;
using DevExpress.XtraEditors;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Services;

namespace MyData.Components.PivotTableChartIntegration
{
    /// <summary>
    /// The asset register's home page of reports: for the chosen asset category, a pivot table
    /// and chart for each report profile chosen to be plotted, produced by the registered report
    /// plot managers (such as the advanced search).
    /// </summary>
    public class PivotChartReportUserControl : XtraUserControl
    {
        private readonly IAssetRegisterService assetRegisterService;
        private readonly List<IReportPlotManager> reportPlotManagers = new List<IReportPlotManager>();
        private readonly ComboBoxEdit categoryComboBoxEdit = new ComboBoxEdit { Name = "categoryComboBoxEdit", Width = 250 };
        private readonly SimpleButton configureButton = new SimpleButton { Name = "configureButton", Text = "Configure Reports" };
        private readonly SimpleButton refreshButton = new SimpleButton { Name = "refreshButton", Text = "Refresh" };
        private readonly FlowLayoutPanel plotsPanel = new FlowLayoutPanel { Name = "plotsPanel", Dock = DockStyle.Fill, AutoScroll = true };

        public PivotChartReportUserControl(IAssetRegisterService assetRegisterService)
        {
            this.assetRegisterService = assetRegisterService;
            // With typing disabled the user can only pick a listed category, so EditValue is
            // either one of the category objects or null.
            categoryComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            foreach (IAssetCategoryMetadata category in assetRegisterService.GetAllAssetCategories())
            {
                categoryComboBoxEdit.Properties.Items.Add(category);
            }

            var toolbar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            // The fill panel is added before the toolbar; WinForms docks the last-added control
            // first, so the toolbar takes its top strip and the panel fills the rest.
            toolbar.Controls.AddRange(new System.Windows.Forms.Control[] { new Label { Text = "Asset Category:", AutoSize = true }, categoryComboBoxEdit, configureButton, refreshButton });
            Controls.Add(plotsPanel);
            Controls.Add(toolbar);

            configureButton.Click += (s, e) => configure();
            refreshButton.Click += (s, e) => RefreshPlots();
            categoryComboBoxEdit.SelectedIndexChanged += (s, e) => RefreshPlots();
        }

        private IAssetCategoryMetadata selectedCategory
        {
            // Null when nothing has been chosen yet.
            get { return categoryComboBoxEdit.EditValue as IAssetCategoryMetadata; }
        }

        /// <summary>
        /// The manager's results are plotted here; its profiles can be chosen for the page.
        /// </summary>
        public void RegisterReportPlotManager(IReportPlotManager reportPlotManager)
        {
            reportPlotManagers.Add(reportPlotManager);
            // The handler stays attached for the life of this control; registering the same
            // manager twice adds each of its plots twice.
            reportPlotManager.ResultReturned += reportPlotManager_ResultReturned;
        }

        /// <summary>
        /// Asks each manager again for the profiles chosen for the category (or for all).
        /// </summary>
        public void RefreshPlots()
        {
            // The list is copied because disposing a control removes it from the panel's
            // collection. Each layout is saved before disposal so that a later plot with the same
            // LayoutPrefixPath can reuse it. The cast holds because only the ResultReturned
            // handler adds controls here.
            foreach (System.Windows.Forms.Control plot in plotsPanel.Controls.Cast<System.Windows.Forms.Control>().ToList())
            {
                ((PivotTableChartUserControl)plot).SaveLayout();
                plot.Dispose();
            }
            plotsPanel.Controls.Clear();
            // With no category chosen nothing is requested, so the panel is left empty.
            if (selectedCategory == null)
            {
                return;
            }
            foreach (IReportPlotManager manager in reportPlotManagers)
            {
                // A profile is loaded if it is marked for plotting and its Category equals the
                // chosen identifier or the literal "All". With identifier "Roads", profiles for
                // "Roads" and "All" load, but one for "Bridges" does not.
                foreach (IReportProfile profile in manager.GetProfiles().Where(profile => profile.IsPlotManagerSelected
                             && (profile.Category == selectedCategory.Identifier || profile.Category == "All")).ToList())
                {
                    // The plot is not returned here; it arrives through the manager's
                    // ResultReturned event, which this control subscribed to at registration.
                    manager.LoadProfile(profile, string.Empty);
                }
            }
        }

        private void reportPlotManager_ResultReturned(object sender, PivotReportResultEventArgs e)
        {
            // Each plot has a fixed size of 480 by 360, and the flow panel wraps plots onto new
            // rows as the width runs out.
            var plot = new PivotTableChartUserControl { LayoutPrefixPath = e.Profile.LayoutPrefixPath, Width = 480, Height = 360 };
            plotsPanel.Controls.Add(plot);
            plot.InitDataSource(e.Profile.GridView);
        }

        private void configure()
        {
            // The dialog gets the current category, which may be null, and all registered
            // managers; the plots are rebuilt afterwards whatever the dialog's result.
            using (var form = new ReportConfigurationForm(selectedCategory, reportPlotManagers))
            {
                form.ShowDialog(ParentForm);
            }
            RefreshPlots();
        }
    }
}
