/*
 * A report handler that, instead of building a report from the passed collection, opens a modal
 * MonthlyReportForm built from the injected services. The constructor stores the services and
 * fills the base title, subtitle and description. GenerateReport only clears report, and
 * ShowReportPreview ignores sourceCollection and co.
 */
namespace MyData.MyWork.Reports.ESC
{
    using System;
    using System.Windows.Forms;

    using MyData.Components.GIS;
    using MyData.Components.Search;
    using MyData.Components.Services;

    using DevExpress.Data.Filtering;
    using DevExpress.Xpo;

    using Cysalix.Data.Database;

    public class MonthlyReportHandler : WorkReportHandlerBase
    {
        private readonly IAssetRegisterService _assetRegisterService;
        private readonly IAssetSearchService _assetSearchService;
        private readonly GisProductLocator _gisProductLocator;
        private readonly IDatabaseService _databaseService;
        private readonly IVariableManagerService _variableManagerService;

        public MonthlyReportHandler(IAssetRegisterService assetRegisterService, IAssetSearchService assetSearchService, 
            GisProductLocator gisProductLocator, IDatabaseService databaseService, IVariableManagerService variableManagerService)
        {
            _assetRegisterService = assetRegisterService;
            _assetSearchService = assetSearchService;
            _gisProductLocator = gisProductLocator;
            _databaseService = databaseService;
            _variableManagerService = variableManagerService;

            reportTitle = "Essential Services Commission Water Performance Indicator Monthly Report ";
            // The subtitle records the time the handler was created, not the time the report is
            // shown.
            subTitle = String.Format("Date: {0}", DateTime.Now);
            description = "This report provides monthly water peromance indicators for Essential Services Commission(ESC)";
        }

        internal override void GenerateReport(XPCollection sourceCollection, CriteriaOperator co)
        {
            this.report = null;
        }

        public override void ShowReportPreview(Form parentForm, XPCollection sourceCollection, CriteriaOperator co)
        {
            var reportForm = new MonthlyReportForm(_assetRegisterService, _assetSearchService, 
                                    _gisProductLocator, _databaseService, _variableManagerService);
            // ShowDialog blocks until the user closes the form, with parentForm as owner. Close is
            // then called on the returned form.
            reportForm.ShowDialog(parentForm);
            reportForm.Close();
        }
    }
}
