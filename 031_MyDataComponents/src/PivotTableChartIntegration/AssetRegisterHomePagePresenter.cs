/*
 * Presents the asset register home page as an MDI child form holding a pivot table and chart
 * report. ShowForm builds the form once and caches it, wiring the report control to an advanced
 * search form for the "Fleet" category. Every call then shows, maximizes and activates the form.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MyData.Components.GIS;
using MyData.Components.Search;
using MyData.Components.Services;
using MyData.Util;

namespace MyData.Components.PivotTableChartIntegration
{
    /// <summary>
    /// class <the AssetRegisterHomePagePresenter/>;
    /// the presenter class;
    /// </summary>
    public class AssetRegisterHomePagePresenter
    {
        #region private members
        private readonly IAssetRegisterService _assetRegisterService;
        private IAssetNavigationService _assetNavigationService;
        private readonly IAssetSearchService _assetSearchService;

        private readonly IGisProductLocator _gisProductLocator;

        private Form _form;

        #endregion

        #region constructor

        /// <summary>
        /// constructor
        /// </summary>
        public AssetRegisterHomePagePresenter(IGisProductLocator gisProductLocator, IAssetRegisterService assetRegisterService, IAssetNavigationService assetNavigationService
            , IAssetSearchService searchService)
        {
            _assetRegisterService = assetRegisterService;
            _assetNavigationService = assetNavigationService;

            _assetSearchService = searchService;
            _gisProductLocator = gisProductLocator;
        }

        #endregion

        #region public methods

        /// <summary>
        /// show the form
        /// </summary>
        /// <param name="parentForm">the parent form</param>
        public void ShowForm(Form parentForm)
        {
            // The form is built only on the first call, so parentForm sets the MDI parent only
            // then; later calls reuse the cached form.
            if (_form == null)
            {
                //Core code
                var reportPage = new PivotChartReportUserControl(_assetRegisterService);
                var searchForm = new AdvancedSearchFormPresenter(_assetRegisterService, _gisProductLocator, _assetSearchService, null, null).CreateSearchForm("Fleet", false, false); 
                // Links the report control to the search form created on the line above.
                reportPage.RegisterReportPlotManager(searchForm);
                reportPage.Dock = DockStyle.Fill;
                _form = new XtraForm();
                // The form has no control box or icon and starts at the top-left, sized to the MDI
                // child client area.
                _form.ControlBox = false;
                _form.ShowIcon = false;
                _form.Controls.Add(reportPage);
                _form.Size = MDUtilities.MdiChildClientSize;
                _form.Location = new System.Drawing.Point(0, 0);
                _form.MdiParent = parentForm;
            }
            _form.Show();
            // Maximized after Show and then activated, so an existing form also comes to the
            // front.
            _form.WindowState = FormWindowState.Maximized;
            MDUtilities.ActivateForm(_form);
        }
        #endregion
    }
}
