/*
 * Builds a financial reconciliation report by running one caller-supplied generator delegate per
 * asset category, with each delegate filling a single shared FinancialReconciliationDataSet that a
 * report dialog then shows. GenerateReport loads disposal data for all categories once, calls the
 * delegates in list order while advancing the progress bar, and returns no XML because the dataset
 * carries the results. DisplayReport may first ask the user to confirm through a warning dialog,
 * and CleanupReport disposes the dataset afterwards.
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
using MyData.Components.Reporting.SSAS.AFR;
using MyData.Core.CoreReporting.Calculator_Helpers;
using MyData.Core.CoreReporting.Data;
using MyData.Core.CoreReporting.Generators;
using MyData.Core.XtraReporting;

namespace MyData.Core.CoreReporting.OLD_Implementation.AFR.XtraReporting
{
    public class XtraReconciledReportEngine : XtraReportEngineBase
    {
        /// <summary>
        /// Delegates are matched to categories by position: the delegate at index i is called with
        /// AssetCategories[i].
        /// </summary>
        private readonly List<ReconciledReportGenerationDelegate> _checkedReconciledReportGenerators;
        private readonly FinancialReconciliationDataSet _dataset;
        private readonly IReportFilter _reportFilter;
        private readonly IReportMetaData _reportMetaData;
        /// <summary>
        /// When true, DisplayReport shows a warning dialog first and shows the report only if the
        /// user answers Yes.
        /// </summary>
        public bool missingOpeningBalance = false;
        private readonly IDatabaseService _databaseService;
        private readonly ArchiveHelperFactory _archiveHelperFactory;
        private readonly FinancialReconciliationFactory _financialReconciliationFactory;
        private readonly ValuationBalanceFactory _valuationBalanceFactory;
        private readonly IImpairmentService _impairmentService;
        private readonly ISplitMergeAssociationManager _splitMergeAssociationManager;

        public XtraReconciledReportEngine(List<IAssetCategoryMetadata> assetCategories,
                                           List<ReconciledReportGenerationDelegate> checkedAssetReportGenerators,
                                           IReportMetaData reportMetaData,
                                           IReportFilter filter, IDatabaseService databaseService, 
                                           ArchiveHelperFactory archiveHelperFactory, FinancialReconciliationFactory financialReconciliationFactory,
                                           ValuationBalanceFactory valuationBalanceFactory, IImpairmentService impairmentService)
        {
            AssetCategories = assetCategories;
            _reportFilter = filter;
            _checkedReconciledReportGenerators = checkedAssetReportGenerators;
            // Created once per engine, so every delegate writes into the same dataset that the
            // report dialog later displays.
            _dataset = new FinancialReconciliationDataSet();
            _databaseService = databaseService;
            _reportMetaData = reportMetaData;
            _archiveHelperFactory = archiveHelperFactory;
            _financialReconciliationFactory = financialReconciliationFactory;
            _valuationBalanceFactory = valuationBalanceFactory;
            _impairmentService = impairmentService;
            // Built from the same database service the engine was given rather than passed in, and
            // shared by all delegate calls.
            _splitMergeAssociationManager = new SplitMergeAssociationManager(databaseService);
        }

        protected List<IAssetCategoryMetadata> AssetCategories { get; set; }

        protected override XmlDocument GenerateReport()
        {
            int count = _checkedReconciledReportGenerators.Count;
            // Integer division: with 3 generators the step is 33 and the bar ends at 99, not 100;
            // an empty generator list throws DivideByZeroException here.
            int progressStep = 100 / count;
            int progressCount = 0;

            // One disposal manager, loaded with every category identifier, serves all delegates
            // and is disposed when the loop ends, so delegates must not keep it.
            using (var disposal = new AssetDisposalManager(_databaseService))
            {
                disposal.LoadData((from x in AssetCategories select x.Identifier).ToArray());

                for (int i = 0; i < count; i++)
                {
                    var del = _checkedReconciledReportGenerators[i];

                    // AssetCategories needs at least as many entries as there are generators, or
                    // this index throws.
                    del(AssetCategories[i], _dataset, _reportFilter, _reportMetaData.ReportStatementDate, disposal, _databaseService, _archiveHelperFactory, _financialReconciliationFactory,
                        _valuationBalanceFactory, _splitMergeAssociationManager, _impairmentService);

                    progressCount = progressCount + progressStep;
                    SetProgress(progressCount);
                }
            }
            // Results live in _dataset, so there is no XML for TransformReport to process.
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
                // ShowDialog blocks until the user answers, so DialogResult is final when it is
                // checked below.
                using (var form = new FinancialReconciliationWarningDialog(AssetCategories, _databaseService))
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
            // The loading indicator stays up while the report dialog builds and is closed by
            // dialog_Shown once the dialog appears.
            UILoadProgressHelper.Show(this, "Preparing report data...");
            using (var dialog = new AFR_DatasetDialog(_reportMetaData))
            {
                dialog.Shown += dialog_Shown;


                dialog.ShowReport(_dataset, true, parentForm);
            }
        }

        void dialog_Shown(object sender, EventArgs e)
        {
            UILoadProgressHelper.Close(this);
        }


        /// <summary>
        /// Disposes the dataset filled by GenerateReport; nothing may read it afterwards.
        /// </summary>
        protected override void CleanupReport()
        {
            ((_dataset)).Dispose();
        }
    }
}
