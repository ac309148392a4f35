using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Common.Util;
using Cysalix.Controls.ProgressControl;
using Cysalix.Data.Database;
using log4net;
using MyData.Components;
using MyData.Components.AssetDisposal;
using MyData.Components.AssetImpair.DataModel;
using MyData.Components.AssetImpair.Service;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Components.Financials;
using MyData.Components.ValuationPath;
using MyData.Components.ValuationPeriod;
using MyData.Core.CoreReporting.Calculator_Helpers;
using MyData.Core.CoreReporting.Calculator_Helpers.Interfaces;
using MyData.Core.CoreReporting.Calculator_Helpers.Translators.ValuationPath;
using MyData.Core.CoreReporting.Data;
using MyData.Metadata;

namespace MyData.Core.ValuationPath
{
    /// <summary>
    /// This provides a service to IValuationPathService in Components
    /// </summary>
    public class ValuationPathService : IValuationPathService
    {
        private readonly IDatabaseService _databaseService;
        private readonly ArchiveHelperFactory _archiveHelperFactory;
        private readonly FinancialReconciliationFactory _financialReconciliationCalculatorFactory;
        private readonly ValuationBalanceFactory _valuationBalanceFactory;
        private readonly ISplitMergeAssociationManager _splitMergeAssociationManager;
        private readonly IImpairmentService _impairmentService;
        private Form _form;

        private IAssetCategoryMetadata _assetCategory;
        private string _assetId;
        private int _uniqueId;
        private Dictionary<string, Components.ValuationPath.ValuationPathDataSet> _valuationPathDictionary;
        private DateTime _statementDate;

        public ValuationPathService(IDatabaseService databaseService, ArchiveHelperFactory archiveHelperFactory, FinancialReconciliationFactory financialReconciliationCalculatorFactory, ValuationBalanceFactory valuationBalanceFactory, IImpairmentService impairmentService)
        {
            _databaseService = databaseService;
            _archiveHelperFactory = archiveHelperFactory;
            _financialReconciliationCalculatorFactory = financialReconciliationCalculatorFactory;
            _valuationBalanceFactory = valuationBalanceFactory;
            _splitMergeAssociationManager = new SplitMergeAssociationManager(databaseService);
            _impairmentService = impairmentService;
            DataTableHelperCreator = CysalixDataTableHelper.DefaultCreator.Instance;
        }

        /// <summary>
        /// Parallel tasking for loading valuation path
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // this needs to be constructed first, asset overrides are not necessarily governed by changes in the table.
            _valuationPathDictionary = GenerateValuationPathDataSet(_assetCategory, _statementDate, _uniqueId);
        }

        /// <summary>
        /// Any exception thrown in DoWork, including the one for a missing asset, is carried in
        /// e.Error. When it is set the dialog is not opened, since _valuationPathDictionary
        /// would hold the value from an earlier run or null.
        /// </summary>
        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Kill the progress bar
            MarqueeProgressHelper.CloseProgressForm(_form);
            if (e.Error != null)
            {
                _logger.Error("Failed to load valuation path.", e.Error);
                MessageBox.Show(_form, e.Error.Message, "Valuation path", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //Now the background worker has completed, show the form.
            using (ValuationPathView newForm = new ValuationPathView(_assetCategory, _uniqueId, _assetId, _valuationPathDictionary, _statementDate, this, true, true))
            {
                // The progress form is closed first so the dialog becomes modal to the original
                // form rather than to the progress indicator.
                newForm.ShowDialog(_form);
            }
        }

        /// <summary>
        /// Starts the load on a background worker and returns at once. The dialog is opened later
        /// from RunWorkerCompleted, which runs on the UI thread because this is called from the
        /// form's thread. The fields set here carry the inputs to DoWork, so a second call before
        /// the first completes would overwrite them.
        /// </summary>
        public void ShowValuationPathView(IAssetCategoryMetadata assetCategory, int uniqueId, string assetId, XmlBasedForm form)
        {
            _assetCategory = assetCategory;
            _uniqueId = uniqueId;
            _assetId = assetId;
            _form = form;
            // At the moment this displays the end of the current financial year.
            var range = FinancialYearHelper.Instance.ValuationRange.EndPeriod;
            // The statement date is the end period's month and day in the current financial year,
            // moved to end of day so that records dated anywhere on that last day still fall
            // inside the statement.
            _statementDate = new DateTime(FinancialYearHelper.Instance.CurrentFinancialYear, range.Month, range.Day).ToEndOfDay();

            var backgroundWorker = new BackgroundWorker { WorkerReportsProgress = true };
            backgroundWorker.DoWork += worker_DoWork;
            backgroundWorker.RunWorkerCompleted += worker_RunWorkerCompleted;
            // The worker is started before the progress form is shown. If the progress form is
            // modal, ShowProgressForm would block, so the order keeps the load running while it is
            // displayed.
            backgroundWorker.RunWorkerAsync();

            // Start the progress bar
            MarqueeProgressHelper.ShowProgressForm(_form, "Loading Valuation path...");
        }

        /// <summary>
        /// This is a helper method which returns a Dictionary ofValuationPathDataSets which are used to populate the ValuationPathViewer.
        /// Each key represents a DockingTabPage Name, eg. infra "gross replacement cost", and the ValuationPathDataSet is the source for all
        /// the data shown to the underlying charts and controls on that tab page.
        /// </summary>
        /// <param name="assetCategory"></param>
        /// <param name="statementDate"></param>
        /// <param name="uniqueId">this is used so we can find the asset and its associations with network/parent assets</param>
        /// <returns></returns>
        public Dictionary<string, Components.ValuationPath.ValuationPathDataSet> GenerateValuationPathDataSet(IAssetCategoryMetadata assetCategory, DateTime statementDate, int uniqueId)
        {
            // This will be populated with all the data for each chart/asset state field
            var valuationPathDictionary = new Dictionary<string, Components.ValuationPath.ValuationPathDataSet>();

            // load and refresh the split merge association for the asset.
            _splitMergeAssociationManager.LoadAndRefreshAssetAssociationsForAsset(assetCategory.Identifier, uniqueId);

            using (var assetDisposalManager = new AssetDisposalManager(_databaseService))
            {
                var asset = getAsset(assetCategory, uniqueId);
                if (asset == null)
                {
                    _logger.DebugFormat("No asset found for {0} with uniqueID {1}", assetCategory.Identifier, uniqueId);
                    throw new NullReferenceException("Asset not found with the given id.");
                }


                // Only assets with an acquisition date on at least one valuation output are
                // reconciled. Otherwise the disposal data and archive tables are never loaded and
                // an empty dictionary is returned.
                var AssetHasConditionOutputLines = assetCategory.ValuationOutputs.Any(component => asset.AssetRow[component.AcqusitionDate] != null && asset.AssetRow[component.AcqusitionDate] != DBNull.Value);

                if (AssetHasConditionOutputLines)
                {
                    // Disposal data must be loaded before the calculators are built, since the
                    // manager is passed into them.
                    assetDisposalManager.LoadData(new[] { assetCategory.Identifier });
                
                
                    var startDate = FinancialYearHelper.Instance.GetFinancialYearStartDate(statementDate);
                    // The reporting window is the whole financial year containing the statement
                    // date. The end is derived from that year's start, not from the statement
                    // date.
                    var endDate = FinancialYearHelper.Instance.GetFinancialYearEndDate(startDate);

                    var valuationPeriod = ValuationPeriodManager.Instance.GetValuationPeriod(startDate);

                    //Determine the treatment table for the asset
                    using (var treatmentDataTable = FinancialReportHelper.GetTreatmentTable(assetCategory, _databaseService, startDate, endDate))
                    using (var assetArchiveDataTable = FinancialReportHelper.GetArchivedTable(assetCategory, statementDate, _archiveHelperFactory, _databaseService, false, uniqueId))
                    using (var splitMergeArchiveTable = FinancialReportHelper.GetSplitMergeArchiveTable(assetCategory, statementDate, _archiveHelperFactory, _databaseService, false))
                    {
                        var splitMergeArchiveView = splitMergeArchiveTable.DefaultView;
                        var archiveView = assetArchiveDataTable.DefaultView;
                        var treatmentView = treatmentDataTable.DefaultView;

                        // A null result from the impairment service is treated as no impairments,
                        // so the filter below never sees null.
                        var impairments = _impairmentService.GetAllImpairmentRecords(assetCategory, statementDate) ?? new IImpairmentRecord[0];

                        var impairmentsForAsset = impairments.Where(impairment => impairment.AssetUniqueID == asset.UniqueID).ToArray();

                        // FindRows searches on the view's sort key, so the split/merge archive
                        // view must already be sorted by asset unique ID for this lookup to match.
                        var archiveRows = splitMergeArchiveView.FindRows(asset.UniqueID).Select(r => r.Row).ToArray();

                        var calculators = FinancialReportHelper.GetAFRCalculators(assetCategory, asset, startDate, endDate, statementDate, asset.AssetRow, valuationPeriod, assetDisposalManager, _valuationBalanceFactory, _financialReconciliationCalculatorFactory, archiveView, _splitMergeAssociationManager, treatmentView, impairmentsForAsset, archiveRows);

                        foreach (var assetValuationCalc in calculators)
                        {
                            var valuationPathDataSet = new Components.ValuationPath.ValuationPathDataSet();

                            // A new archive helper is created per valuation component and handed
                            // to that component's translator factory.
                            var archiveHelper = _archiveHelperFactory.Create(assetCategory, _databaseService);
                            var valuationPathTranslatorFactory = new ValuationPathTranslatorFactory(valuationPathDataSet, assetValuationCalc.Key, archiveHelper, _valuationBalanceFactory);
                            foreach (ICalculator calculator in assetValuationCalc.Value)
                            {
                                // Each calculator for a component is translated into the same data
                                // set, in the order the calculators are returned.
                                valuationPathTranslatorFactory.Create(calculator).Translate();
                            }


                            // Keyed by the component description, which becomes the tab name. Two
                            // components with the same description would make Add throw.
                            valuationPathDictionary.Add(assetValuationCalc.Key.Description, valuationPathDataSet);
                        }
                    }
                }
            }

            return valuationPathDictionary;
        }

        private FinancialReportsAsset getAsset(IAssetCategoryMetadata assetCategory, int uniqueId)
        {
            var dataTable = assetCategory.DataMetadata.ToDataTable();
            // Column-changed checks are turned off because this table is only read and never
            // saved.
            assetCategory.DataMetadata.EnableColumnChanged(dataTable, false); // disable check reading only
            // The unique ID is an int, so formatting it straight into the filter cannot inject
            // text.
            var where = new WherePackage(string.Format("{0} = {1}", "uniqueID", uniqueId));
            var dth = DataTableHelperCreator.CreateDataTableHelper(dataTable, DataMetadata.IsPersistantColumn, _databaseService);
            dth.FillDataTable(where);
            var ls = from DataRow assetRow in dataTable.Rows select new FinancialReportsAsset(assetRow);
            // Returns null when no row matches, and the caller then throws.
            var asset = ls.FirstOrDefault();

            return asset;
        }

        public ICysalixDataTableHelperCreator DataTableHelperCreator { get; set; }


        private static readonly ILog _logger = LogManager.GetLogger(typeof(ValuationPathService));
    }
}
