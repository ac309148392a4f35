/*
 * Produces an in-year depreciation report: a list of generator delegates, one per checked asset
 * category, each add their rows to a single InYearDepreciationDataSet, which
 * InYearDepreciationDialog then displays. GenerateReport shares one loaded AssetDisposalManager
 * across all delegate calls and reports progress after each one, returning null since no XML is
 * produced. DisplayReport can put a warning dialog in front of the report when
 * missingOpeningBalance is set, and CleanupReport releases the dataset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Cysalix.Controls.ProgressControl;
using Cysalix.Data.Database;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.AssetDisposal;
using MyData.Components.AssetImpair.Service;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Components.Financials;
using MyData.Core.CoreReporting.Calculator_Helpers;
using MyData.Core.CoreReporting.Generators;
using MyData.Core.XtraReporting;

namespace MyData.Core.CoreReporting.XtraReporting
{
    public class XtraInYearDepreciationReportEngine : XtraReportEngineBase
    {
        /// <summary>
        /// Index-aligned with AssetCategories: generator i always receives AssetCategories[i], so
        /// both lists must be in the same order.
        /// </summary>
        private readonly List<InYearDepreciationReportGenerationDelegate> _checkedReconciledReportGenerators;
        private readonly Data.InYearDepreciationDataSet _dataset;
        private readonly Data.IReportFilter _reportFilter;
        private readonly IReportMetaData _reportMetaData;
        /// <summary>
        /// Public and false by default; setting it true makes DisplayReport ask for confirmation
        /// before showing the report.
        /// </summary>
        public bool missingOpeningBalance = false;
        private readonly IDatabaseService _databaseService;
        private readonly ArchiveHelperFactory _archiveHelperFactory;
        private readonly FinancialReconciliationFactory _financialReconciliationFactory;
        private readonly ValuationBalanceFactory _valuationBalanceFactory;
        private readonly IImpairmentService _impairmentService;
        private readonly ISplitMergeAssociationManager _splitMergeAssociationManager;

        public XtraInYearDepreciationReportEngine(List<IAssetCategoryMetadata> assetCategories,
                                           List<InYearDepreciationReportGenerationDelegate> checkedAssetReportGenerators,
                                           IReportMetaData reportMetaData,
                                           Data.IReportFilter filter, IDatabaseService databaseService, 
                                           ArchiveHelperFactory archiveHelperFactory, FinancialReconciliationFactory financialReconciliationFactory,
                                           ValuationBalanceFactory valuationBalanceFactory, IImpairmentService impairmentService)
        {
            AssetCategories = assetCategories;
            _reportFilter = filter;
            _checkedReconciledReportGenerators = checkedAssetReportGenerators;
            // One dataset per engine instance, accumulating the output of every generator in the
            // loop.
            _dataset = new Data.InYearDepreciationDataSet();
            _databaseService = databaseService;
            _reportMetaData = reportMetaData;
            _archiveHelperFactory = archiveHelperFactory;
            _financialReconciliationFactory = financialReconciliationFactory;
            _valuationBalanceFactory = valuationBalanceFactory;
            _impairmentService = impairmentService;
            // Constructed here from the engine's database service and passed to each generator.
            _splitMergeAssociationManager = new SplitMergeAssociationManager(databaseService);
        }

        protected List<IAssetCategoryMetadata> AssetCategories { get; set; }

        protected override XmlDocument GenerateReport()
        {
            int count = _checkedReconciledReportGenerators.Count;
            // Each step adds 100 / count with integer division, e.g. 7 generators give steps of 14
            // and a final value of 98; a count of zero throws DivideByZeroException.
            int progressStep = 100 / count;
            int progressCount = 0;

            using (var disposal = new AssetDisposalManager(_databaseService))
            {
                // Loaded once with the identifiers of every category before the loop, rather than
                // once per generator.
                disposal.LoadData((from x in AssetCategories select x.Identifier).ToArray());

                for (int i = 0; i < count; i++)
                {
                    var del = _checkedReconciledReportGenerators[i];

                    // Throws if AssetCategories has fewer entries than the generator list.
                    del(AssetCategories[i], _dataset, _reportFilter, _reportMetaData.ReportStatementDate, disposal, _databaseService, _archiveHelperFactory, _financialReconciliationFactory,
                        _valuationBalanceFactory, _splitMergeAssociationManager, _impairmentService);

                    progressCount = progressCount + progressStep;
                    SetProgress(progressCount);
                }
            }
            // Null is returned because results live in _dataset, which leaves TransformReport
            // nothing to do.
            return null;

        }

        protected override void TransformReport(XmlDocument xmlReport)
        {
            //not needed
        }

        protected override void DisplayReport(Form parentForm)
        {

            if (missingOpeningBalance == true)
            {
                // The warning dialog is given the categories and database service; the report is
                // shown only when it closes with DialogResult.Yes.
                using (var form = new OLD_Implementation.AFR.XtraReporting.FinancialReconciliationWarningDialog(AssetCategories, _databaseService))
                {
                    form.ShowDialog(parentForm);

                    if (form.DialogResult == DialogResult.Yes)
                    {
                        showDialog(parentForm);
                    }
                    form.Close();
                }
            }
            else
            {
                showDialog(parentForm);
            }
        }

        private void showDialog(Form parentForm)
        {
            UILoadProgressHelper.Show(this, "Preparing report data...");
            // The dialog receives the dataset both here and again in ShowReport.
            using (var dialog = new MyData.Core.XtraReporting.InYearDepreciationDialog(_dataset, _reportMetaData, AssetCategories, _databaseService))
            {
                // dialog_Shown closes the loading indicator opened above, so it stays visible
                // until the dialog is on screen.
                dialog.Shown += dialog_Shown;


                dialog.ShowReport(_dataset, true, parentForm);
            }
        }

        void dialog_Shown(object sender, EventArgs e)
        {
            UILoadProgressHelper.Close(this);
        }


        protected override void CleanupReport()
        {
             // Releases the dataset; it must not be shown again after this.
             _dataset.Dispose(); 
        }
    }
}
