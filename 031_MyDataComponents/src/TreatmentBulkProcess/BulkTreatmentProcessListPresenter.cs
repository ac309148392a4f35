/*
 * Loads the current financial year's treatments for one asset category into a bindable list for a
 * selection dialog, then applies each selected treatment to its asset as a capital work. Records
 * are read once at construction, and again by CreateTreatmentSelectionRecord, into the shared
 * _model that the view binds to and that BulkProcessTreatments walks. For each selected record
 * BulkProcessTreatments finds the asset row and builds a CapitalWorkRecord. CalculateTreatment
 * writes the derived values into the proposed row, and ApplyCapWork archives, saves the asset and
 * then marks the treatment row as applied through UpdateTreatment and SaveTreatmentData. Problems
 * are logged and added to _errors instead of being thrown, so the caller reads Errors after a run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Common.Util;
using Cysalix.Controls.AuditControl;
using Cysalix.Data.Database;
using MyData.Data;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data;
using MyData.Components.CapitalWork.DisposalPercentage;
using MyData.Components.CapitalWork.Model;
using MyData.Components.ValuationPeriod;
using MyData.Util;
using log4net;
using MyData.Metadata;
using MyData.Components.SPICalculator;
using MyData.Components.Services;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Security;
using MyData.Components.Contact;
using MyData.Components.AuditControl;
using Cysalix.Controls.AuditControl;
using MyData.Components.AssetRegister;
using MyData.Components.ValuationPatterns.Data.Age;
using MyData.Components.ValuationPatterns;
using System.Data.Common;

namespace MyData.Components.TreatmentBulkProcess
{
    /// <summary>
    /// Handles the logic for the bolk processing of treatments.
    /// </summary>
    public class BulkTreatmentProcessListPresenter : IBulkTreatmentProcessListPresenter
    {
        /// <summary>
        /// Used to open connections for the selection query and the asset split, and passed to the
        /// archive and repository factories.
        /// </summary>
        private readonly IDatabaseService _databaseService;
        /// <summary>
        /// Treatment table repository used only by the selection query; UpdateTreatment writes
        /// through _dataManager.Repository instead.
        /// </summary>
        private readonly DatabaseRepository _treatmentRepository;
        private readonly IAssetCategoryMetadata _assetCategoryMetadata;
        /// <summary>
        /// Category identifier matched against the treatment rows' parentName column; when it is
        /// empty, the selection query is skipped and the list stays empty.
        /// </summary>
        private readonly string _parentCategoryIdentifier;
        private readonly IDataManager _dataManager;
        /// <summary>
        /// Current list bound by the view and walked by BulkProcessTreatments;
        /// CreateTreatmentSelectionRecord replaces the instance, so a holder of the old list keeps
        /// seeing old rows.
        /// </summary>
        private BindingList<TreatmentProcessRecord> _model;
        /// <summary>
        /// Gives the current user name for the audit record of each applied treatment.
        /// </summary>
        private readonly IAccessControlManager _accessControlManager;
        /// <summary>
        /// Static logger shared by every instance; each rejected treatment and any caught exception
        /// is written at debug level.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(Cysalix.Controls.Combinations.DataExchange.ImportHelper));
        /// <summary>
        /// Creates a new archive helper for each split that ApplyCapWork performs on an asset.
        /// </summary>
        private readonly ArchiveHelperFactory _archiveHelperFactory;
        private readonly DatabaseRepositoryFactory _databaseRepositoryFactory;
        private readonly IMessageService _messageService;
        /// <summary>
        /// Same list that Errors returns. Messages build up across runs, because nothing in this
        /// class clears it.
        /// </summary>
        public List<string> _errors; 

        public BulkTreatmentProcessListPresenter(DatabaseRepository repository, IAssetCategoryMetadata assetCategoryMetadata,
            IDatabaseService databaseService, IAccessControlManager accessControlManager,
            IDataManager dataManager, IMessageService messageService)
        {
            // Every field that GeTreatmentSelectionRecords reads must be assigned before the
            // initial query at the end of the constructor runs.
            _treatmentRepository = repository;
            _assetCategoryMetadata = assetCategoryMetadata;
            _parentCategoryIdentifier = _assetCategoryMetadata.Identifier;
            _databaseService = databaseService;
            _dataManager = dataManager;
            _accessControlManager = accessControlManager;
            _archiveHelperFactory = new ArchiveHelperFactory();
            _databaseRepositoryFactory = new DatabaseRepositoryFactory();
            _messageService = messageService;
            // Building a presenter already queries the database, so Model is filled before any
            // view is shown.
            _model = new BindingList<TreatmentProcessRecord>(GeTreatmentSelectionRecords());
            _errors = new List<string>();
        }

        /// <summary>
        /// Gets the model.
        /// </summary>
        public BindingList<TreatmentProcessRecord> Model { get { return _model; } }

        /// <summary>
        /// Gets the message service.
        /// </summary>
        public IMessageService MessageService { get { return _messageService; } }

        /// <summary>
        /// Gets the list of errors
        /// </summary> 
        public List<string> Errors { get { return _errors; } } 

        /// <summary>
        /// Get treatent selection records.
        /// </summary>
        /// <returns></returns>
        public IList<TreatmentProcessRecord> GeTreatmentSelectionRecords()
        {
            // Returned empty, never null, when the repository or the category identifier is
            // missing or no rows match.
            var treatmentSelectionViewModel = new List<TreatmentProcessRecord>();

            // Without a repository or a parent identifier there is nothing to filter on, so no
            // query is run.
            if (_treatmentRepository != null && !string.IsNullOrEmpty(_parentCategoryIdentifier))
            {
                // Keeps treatments of this category dated within the current financial year and
                // not already applied by capital works. SaveTreatmentData sets triggeredByCapWorks
                // to true, so a treatment that has been applied drops out of later loads.
                string where = string.Format(" parentName = @parentCategoryIdentifier "
                                           + "AND ([treatmentDate] BETWEEN @fyStartDate AND @fyEndDate) "
                                           + "AND ([triggeredByCapWorks] = '0' OR [triggeredByCapWorks] IS NULL) ");

                // Both bounds come from the current financial year, and BETWEEN includes both end
                // dates.
                var parameters = new Dictionary<string, object>
                    {
                        { "@parentCategoryIdentifier", _parentCategoryIdentifier },
                        { "@fyStartDate",  FinancialYearHelper.Instance.GetFinancialYearStartDate(FinancialYearHelper.Instance.CurrentFinancialYear)},
                        { "@fyEndDate", FinancialYearHelper.Instance.GetFinancialYearEndDate(FinancialYearHelper.Instance.CurrentFinancialYear) },
                        
                    };
                using (DbConnection connection = _databaseService.CreateConnection())
                {
                    // One open connection serves both the full asset table fill and the treatment
                    // query.
                    connection.Open();
                    // Loads every asset row of the category so that each treatment's asset ID can
                    // be found in memory through parentID instead of with a query per row.
                    using (var assetDataTable = _assetCategoryMetadata.DataMetadata.ToDataTable())
                    using (var assetDataSet = new CysalixDataTableHelper(assetDataTable, DataMetadata.IsPersistantColumn, _databaseService))
                    {
                        assetDataSet.FillDataTable(null, connection);
                        var dataTable = _treatmentRepository.GetRows(new WherePackage(where, parameters), connection);
                        if (dataTable != null)
                        {
                            foreach (DataRow row in dataTable.Rows)
                            {
                                // Each treatment row becomes one unselected record. The asset ID
                                // comes from the asset whose uniqueID equals the treatment's
                                // parentID.
                                var item = new TreatmentProcessRecord()
                                    {
                                        TreatmentID = row["uniqueID"].ToString(),
                                        AssetID = DataSetHelper.GetPropertyValue<string>(
                                                        assetDataSet.DataTable.AsEnumerable().FirstOrDefault(
                                                            r => r.Field<int>("uniqueID") == DataSetHelper.GetPropertyValue<int>(row, "parentID")), "assetID"),
                                        ComponentName = DataSetHelper.GetPropertyValue<string>(row, "treatmentComponentName"),
                                        TreatmentName = DataSetHelper.GetPropertyValue<string>(row, "treatmentName"),
                                        TreatmentType = DataSetHelper.GetPropertyValue<string>(row, "treatmentType"),
                                        ActualTreatmentCost = DataSetHelper.GetPropertyValue<decimal>(row, "treatmentCost"),
                                        TotalCapEx = Convert.ToDouble(decimal.Round(DataSetHelper.GetPropertyValue<decimal>(row, "treatmentCost"), 2)),
                                        JobNumber = DataSetHelper.GetPropertyValue<string>(row, "treatmentJobNo"),
                                        CapitalAddition = row["capitalAddition"] != null ? DataSetHelper.GetPropertyValue<double>(row, "capitalAddition") : 0,
                                        PredictedValuationMatrix = row["predictedValuationMatrix"] != null ? DataSetHelper.GetPropertyValue<string>(row, "predictedValuationMatrix") : String.Empty,
                                        PredictedUsefulLife = row["predictedUsefulLife"] != null ? DataSetHelper.GetPropertyValue<double>(row, "predictedUsefulLife") : 0,
                                        PredictedResidualPercentage = row["predictedResidualPercentage"] != null ? DataSetHelper.GetPropertyValue<double>(row, "predictedResidualPercentage") : 0,
                                        PredictedDisposalOption = row["predictedDisposalOption"] != null ? DataSetHelper.GetPropertyValue<int>(row, "predictedDisposalOption") : 0,
                                        Select = false
                                    };

                                // The build date is set only when the cell's text is non-empty;
                                // otherwise DateBuilt stays unset and BulkProcessTreatments does
                                // not propose one.
                                if (row["dateBuilt"] != null && !String.IsNullOrEmpty(row["dateBuilt"].ToString()))
                                {
                                    item.DateBuilt = DataSetHelper.GetPropertyValue<DateTime>(row, "dateBuilt");
                                }

                                DateTime? treatmentDate = DataSetHelper.GetPropertyValue<DateTime>(row, "treatmentDate");

                                // A DateTime.MinValue result is treated as no date, so the record
                                // shows a null treatment date and no date is copied to the capital
                                // work.
                                if (treatmentDate != null && treatmentDate == DateTime.MinValue)
                                {
                                    treatmentDate = null;
                                }
                                item.TreatementDate = treatmentDate;

                                treatmentSelectionViewModel.Add(item);
                            }

                        }
                    }
                }
            }

            return treatmentSelectionViewModel;
        }

        /// <summary>
        /// Shows the treatment selection view form.
        /// </summary>
        /// <param name="parentForm"></param>
        /// <returns></returns>
        public DialogResult ShowTreatmentSelectionView(IWin32Window parentForm)
        {
            // Hands this presenter to the view, which is disposed when the modal dialog closes;
            // the dialog's result is returned as it is.
            DialogResult result;
            using (var form = new BulkTreatmentProcessListView(this))
            {
                result = form.ShowDialog(parentForm);
            }
            return result;
        }

        /// <summary>
        /// Creates a list of treatment selection records
        /// </summary>
        public void CreateTreatmentSelectionRecord()
        {
            // The first query always replaces _model. The second query below replaces it again
            // only when it returns rows, so an empty second result leaves the first query's list
            // in place.
            _model = new BindingList<TreatmentProcessRecord>(GeTreatmentSelectionRecords());

            var treatmentSelectionRecords = GeTreatmentSelectionRecords();

            if (treatmentSelectionRecords != null && treatmentSelectionRecords.Count > 0)
            {
                if (_model == null)
                {
                    _model = new BindingList<TreatmentProcessRecord>(treatmentSelectionRecords);
                }
                else
                {
                    // Clearing the old list before it is replaced also empties it for any view
                    // still bound to that instance.
                    _model.Clear();
                    _model = new BindingList<TreatmentProcessRecord>(treatmentSelectionRecords);
                }
            }

        }

        /// <summary>
        /// Bulk process all the selected treatments
        /// </summary>
        public void BulkProcessTreatments()
        {
            // One try block wraps the whole loop. An exception stops the remaining records, while
            // assets already saved stay saved, and only the exception message is added to Errors.
            try
            {
                var assetRepository = new AssetDatabaseRepository(_assetCategoryMetadata, _databaseService);

                foreach (var treatmentRecord in Model)
                {
                    // Only the records ticked in the view are processed; all others are left
                    // untouched.
                    if (treatmentRecord.Select)
                    {
                        // the record is selected, perform the treatment process
                        string filterExpresionString = string.Format("{0} = @assetID", "assetID");
                        var filterParameters = new Dictionary<string, object>
                            {
                                { "@assetID", (object)treatmentRecord.AssetID ?? string.Empty }
                            };
                        // try to get the corresponding asset row
                        var dataTable = assetRepository.GetRows(new WherePackage(filterExpresionString, filterParameters), null);
                        // A treatment whose asset is not found is skipped without an error
                        // message. When several rows match, only the first is used.
                        if (dataTable.Rows.Count > 0)
                        {
                            DataRow assetRow = dataTable.Rows[0];

                            // found the asset, perform the treatment process
                            var capitalWorkRecordObj = new CapitalWorkRecord(assetRow, _assetCategoryMetadata);
                            // The record's entered values override what CapitalWorkRecord took
                            // from the asset row.
                            capitalWorkRecordObj.TreatmentName = treatmentRecord.TreatmentName;
                            capitalWorkRecordObj.TreatmentType = treatmentRecord.TreatmentType;
                            capitalWorkRecordObj.TreatmentJobNo = treatmentRecord.JobNumber;
                            // Rounds to two decimals, for example 10.456 becomes 10.46.
                            capitalWorkRecordObj.CapitalAddition = Convert.ToDouble(Math.Round(treatmentRecord.CapitalAddition, 2));
                            capitalWorkRecordObj.TotalCapEx = Convert.ToDouble(decimal.Round(treatmentRecord.ActualTreatmentCost, 2));

                            // The component must be given, must name one of the category's
                            // valuation outputs and must pass IsValidNonAgeBasedComponent. Any
                            // failure adds an error and skips the record before anything is
                            // calculated.
                            if (!string.IsNullOrWhiteSpace(treatmentRecord.ComponentName))
                            {
                                var component = SetComponent(treatmentRecord.ComponentName);
                                if (component == null)
                                {
                                    string errorMessage = string.Format("Treatment ID : {0} - Component name {1} is not valid.",
                                                                        treatmentRecord.TreatmentID, treatmentRecord.ComponentName);
                                    Logger.Debug(errorMessage);
                                    _errors.Add(errorMessage);
                                    continue;
                                }
                                if (IsValidNonAgeBasedComponent(component, assetRow))
                                {
                                    capitalWorkRecordObj.Component = component;
                                }
                                else
                                {
                                    string errorMessage = string.Format("Treatment ID : {0} - Component name {1} is not a valid non-age based component name.",
                                                                        treatmentRecord.TreatmentID, treatmentRecord.ComponentName);
                                    Logger.Debug(errorMessage);
                                    _errors.Add(errorMessage);
                                    continue;
                                }
                            }
                            else
                            {
                                string errorMessage = string.Format("Treatment ID : {0} - Component is empty.", treatmentRecord.TreatmentID);
                                Logger.Debug(errorMessage);
                                _errors.Add(errorMessage);
                                continue;
                            }

                            // The optional predicted values are copied only when they hold a
                            // usable value, so otherwise the CapitalWorkRecord keeps the values it
                            // took from the asset.
                            if (treatmentRecord.TreatementDate != null)
                            {
                                capitalWorkRecordObj.TreatmentDate = (DateTime)treatmentRecord.TreatementDate;
                            }
                            if (treatmentRecord.PredictedDisposalOption > 0)
                            {
                                capitalWorkRecordObj.SelectedDisposalOption = (DisposalOption)treatmentRecord.PredictedDisposalOption;
                            }
                            if (treatmentRecord.DateBuilt != null)
                            {
                                capitalWorkRecordObj.ProposedDateBuilt = (DateTime)treatmentRecord.DateBuilt;
                            }
                            if (!String.IsNullOrEmpty(treatmentRecord.PredictedValuationMatrix))
                            {
                                capitalWorkRecordObj.NewPatternName = treatmentRecord.PredictedValuationMatrix;
                            }
                            // A residual percentage of zero is applied, because the test is >= 0,
                            // while useful life and disposal option must be greater than zero.
                            if (treatmentRecord.PredictedResidualPercentage >= 0)
                            {
                                capitalWorkRecordObj.ProposedResidualPercentage = treatmentRecord.PredictedResidualPercentage;
                            }
                            if (treatmentRecord.PredictedUsefulLife > 0)
                            {
                                capitalWorkRecordObj.ProposedUL = treatmentRecord.PredictedUsefulLife;
                            }

                            // Writes the new SPI, valuation date and accumulated expenditure into
                            // ProposedAssetRow. This must happen before ApplyCapWork copies that
                            // row over the asset row.
                            CalculateTreatment(capitalWorkRecordObj);

                            // Any calculation error skips the save, so the asset is changed only
                            // when the record has no errors.
                            if (capitalWorkRecordObj.ErrorMessages.Any())
                            {
                                foreach (var message in capitalWorkRecordObj.ErrorMessages)
                                {
                                    string verboseErrorMessage = message;
                                    if (message.Contains(Environment.NewLine))
                                        verboseErrorMessage = message.Split(Environment.NewLine.ToCharArray()).Skip(2).ToArray()[0];

                                    verboseErrorMessage = string.Format("Treatment ID : {0} - {1}", treatmentRecord.TreatmentID, verboseErrorMessage);
                                    Logger.Debug(verboseErrorMessage);
                                    _errors.Add(verboseErrorMessage);
                                }

                                continue;
                            }

                            // Set the audit comment.
                            var auditData = new AuditViewModel(assetRow, _accessControlManager.CurrentUser.Username)
                            { AuditComment = string.Format("Bulk treatment process - Treatment ID : {0}", treatmentRecord.TreatmentID) };

                            ApplyCapWork(capitalWorkRecordObj, assetRow, capitalWorkRecordObj.ProposedAssetRow, auditData, treatmentRecord);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Only the message goes to Errors; the full exception is kept in the debug log.
                Logger.Debug(e.Message, e);
                _errors.Add(e.Message);
            }
        }

        /// <summary>
        /// Finds the category's valuation output whose component name or description equals the
        /// given text, ignoring case. The first match in ValuationOutputs wins, and null means no
        /// match.
        /// </summary>
        private ValuationComponentDescriptor SetComponent(string componentName)
        {
            foreach (var comp in _assetCategoryMetadata.ValuationOutputs)
            {
                if (string.Equals(comp.ComponentName, componentName, StringComparison.CurrentCultureIgnoreCase)
                    || string.Equals(comp.Description, componentName, StringComparison.CurrentCultureIgnoreCase))
                {
                    return comp;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns true only when the asset has a non-empty valuation pattern for this component
        /// that is not a system pattern and an acquisition date other than DateTime.MinValue.
        /// </summary>
        private bool IsValidNonAgeBasedComponent(ValuationComponentDescriptor component, DataRow assetRow)
        {
            DateTime acquisitionDate = DataSetHelper.GetPropertyValue<DateTime>(assetRow, component.AcqusitionDate);
            string valuationPattern = DataSetHelper.GetPropertyValue<string>(assetRow, component.Pattern);

            if (string.IsNullOrEmpty(valuationPattern))
            {
                return false;
            }
            if (SystemPatterns.IsSystemPattern(valuationPattern))
            {
                return false;
            }
            if (acquisitionDate == DateTime.MinValue)
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Apply the capital work record data to the asset object.
        /// </summary>
        /// <param name="capitalWorkRecordObj"></param>
        /// <param name="assetRow"></param>
        /// <param name="proposedRow"></param>
        /// <param name="auditData"></param>
        /// <param name="treatmentProcessRecord"></param>
        public void ApplyCapWork(CapitalWorkRecord capitalWorkRecordObj, DataRow assetRow, DataRow proposedRow, IAuditViewModel auditData, TreatmentProcessRecord treatmentProcessRecord)
        {
            // Each check adds an error with the treatment ID and returns before anything is
            // archived or saved.
            if (capitalWorkRecordObj == null || capitalWorkRecordObj.Component == null)
            {
                string errorMessage = string.Format("Treatment ID : {0} - Invalid capital work record.", treatmentProcessRecord.TreatmentID);
                Logger.Debug(errorMessage);
                _errors.Add(errorMessage);
                return;
            }
            if (!_assetCategoryMetadata.DataMetadata.IsInstance(assetRow))
            {
                string errorMessage = string.Format("Treatment ID : {0} - Asset record must be instance of the given category metadata.", treatmentProcessRecord.TreatmentID);
                Logger.Debug(errorMessage);
                _errors.Add(errorMessage);
                return;
            }
            if (!capitalWorkRecordObj.IsValid)
            {
                string errorMessage = string.Format("Treatment ID : {0} - Record not valid.", treatmentProcessRecord.TreatmentID);
                Logger.Debug(errorMessage);
                _errors.Add(errorMessage);
                return;
            }


            // Copies the proposed values onto the asset row by position, so both rows must share
            // the category's column layout.
            assetRow.ItemArray = proposedRow.ItemArray;

            // define periodSplitDatetime
            SQLTimeStampMillisecondCalculator splitDatetimeProvider = new SQLTimeStampMillisecondCalculator();
            // Both split times are derived from the same instant, so the Before time and the
            // operation time belong together.
            DateTime timestampNow = DateTime.Now;
            DateTime periodSplitDatetime = splitDatetimeProvider.GetBeforeAndAfterTimestamp(timestampNow).Before;
            DateTime operationSplitDatetime = splitDatetimeProvider.GetBeforeAndAfterTimestamp(timestampNow).OperationTimestamp;

            // Stored so that SaveTreatmentData can write the same operation time into the
            // treatment row.
            capitalWorkRecordObj.OperationalTimeStamp = operationSplitDatetime;

            var archiveHelper = _archiveHelperFactory.Create(_assetCategoryMetadata, _databaseService);
            // Read after the copy, so it is the uniqueID carried by the proposed row.
            var assetUniqueID = DataSetHelper.GetPropertyValue<int>(assetRow, "uniqueID");

            // Runs an archive for this asset at the Before time and commits its preview. Because
            // Save comes after it, this archive runs against the stored record before the proposed
            // values are written.
            using (var archiveProvider = archiveHelper.Archive(new int[] { assetUniqueID }, periodSplitDatetime, true))
            using (var preview = archiveProvider.CreatePreview())
            {
                preview.Commit();
            }

            // Create and Access a DB Rep
            var repository = _databaseRepositoryFactory.Create(_assetCategoryMetadata.DataMetadata, _databaseService);

            // Update audits to point to the latest audit data.
            AuditHelper.UpdateAuditValues(assetRow, auditData);

            // Saves only this asset's row.
            repository.Save(new DataRow[] { assetRow }, true);


            // Split the latest asset record.
            using (DbConnection connection = _databaseService.CreateConnection())
            {
                // A new helper runs a second archive at the operation time, after the new values
                // are stored.
                archiveHelper = _archiveHelperFactory.Create(_assetCategoryMetadata, _databaseService);
                using (var archiveProvider = archiveHelper.Archive(new int[] { assetUniqueID }, operationSplitDatetime, true))
                using (var preview = archiveProvider.CreatePreview())
                {
                    preview.Commit();
                }


                // Runs inside the using block because the connection is passed on to the WDV
                // evaluation and is disposed when the block ends.
                UpdateTreatment(capitalWorkRecordObj, connection, treatmentProcessRecord);
            }
        }

        /// <summary>
        /// Calculate the treatment record entries.
        /// </summary>
        /// <param name="currentCapitalWorkRecord"></param>
        private void CalculateTreatment(CapitalWorkRecord currentCapitalWorkRecord)
        {
            // Formats the residual percentage with the invariant culture and parses it back, so
            // the value used is the one the invariant format produces.
            double proposedResidualPercentage = double.Parse(currentCapitalWorkRecord.ProposedResidualPercentage.ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
            // The pattern named by NewPatternName supplies the SPI curve and the fallback
            // condition score.
            var proposedValPattern = ValuationPatternManager.Manager.GetValuationPattern(currentCapitalWorkRecord.NewPatternName);

            // Disposal is recalculated only when a disposal option was chosen; otherwise the
            // record's existing Disposal value is used in the SPI test below.
            if ((int)currentCapitalWorkRecord.SelectedDisposalOption > 0)
            {
                var disposalPercCalculator = new DisposalPercentageCalculator(
                                                                                currentCapitalWorkRecord.AsOfTreatmentDate_RV,
                                                                                currentCapitalWorkRecord.CurrentNetworkMeasure,
                                                                                proposedResidualPercentage,
                                                                                currentCapitalWorkRecord.CapitalAddition,
                                                                                currentCapitalWorkRecord.ProposedResidual);

                double disposalPercentage = disposalPercCalculator.CalculateDisposalPercentage(currentCapitalWorkRecord.SelectedDisposalOption, 0);
                // The same percentage is stored both as the disposal and as the WDV disposal
                // percentage.
                currentCapitalWorkRecord.Disposal = disposalPercentage;

                currentCapitalWorkRecord.WdvDisposalPercentage = disposalPercentage;
            }

            SPICalculator.SPICalculator spiCalc = new SPICalculator.SPICalculator();
            // The target WDV combines the WDV as at the treatment date with the capital addition
            // and the WDV disposal. CalculateSPI then looks for this value.
            double targetWDV = spiCalc.CalculateTargetWDV(currentCapitalWorkRecord.AsOfTreatmentDate_WDV, currentCapitalWorkRecord.CapitalAddition, currentCapitalWorkRecord.DisposalWDV);

            double proposedSPI = 0.0;

            // When everything is disposed of and the proposed RV is below the target WDV, the SPI
            // is not calculated. The first state's condition score of the new pattern is used
            // instead.
            if (currentCapitalWorkRecord.Disposal == 100 && currentCapitalWorkRecord.ProposedRV < targetWDV)
            {
                proposedSPI = proposedValPattern.States.First().ConditionScore;
            }
            else
            {
                proposedSPI = spiCalc.CalculateSPI(currentCapitalWorkRecord.ProposedRV, targetWDV, proposedValPattern, proposedResidualPercentage);

                // A NaN result from CalculateSPI falls back to the same first-state condition
                // score.
                if (double.IsNaN(proposedSPI))
                {
                    proposedSPI = proposedValPattern.States.First().ConditionScore;
                }
            }


            // The unit rate is the proposed RV divided by the new network measure, for example
            // 50000 / 200 = 250. When the measure is zero or less, the division is skipped and
            // ProposedURR is left unchanged.
            if (currentCapitalWorkRecord.NewNetworkMeasure > 0)
            {
                currentCapitalWorkRecord.ProposedURR = currentCapitalWorkRecord.ProposedRV / currentCapitalWorkRecord.NewNetworkMeasure;
            }

            // Set the proposed values
            DataSetHelper.SetPropertyValue(currentCapitalWorkRecord.ProposedAssetRow, currentCapitalWorkRecord.Component.Spi, proposedSPI);
            // The component's valuation date becomes the treatment date.
            DataSetHelper.SetPropertyValue(currentCapitalWorkRecord.ProposedAssetRow, currentCapitalWorkRecord.Component.ValuationDate, currentCapitalWorkRecord.TreatmentDate);

            // Capital expenditure adds up: an existing 1000 plus a TotalCapEx of 250 is stored as
            // 1250. A missing value counts as 0.
            double capEx = DataSetHelper.GetPropertyValue(currentCapitalWorkRecord.ProposedAssetRow, currentCapitalWorkRecord.Component.CapitalExpenditure, 0d);
            DataSetHelper.SetPropertyValue(currentCapitalWorkRecord.ProposedAssetRow, currentCapitalWorkRecord.Component.CapitalExpenditure, currentCapitalWorkRecord.TotalCapEx + capEx);
        }

        /// <summary>
        /// Update the specified treatment record.
        /// </summary>
        /// <param name="capitalWorkRecordObj"></param>
        /// <param name="connection"></param>
        /// <param name="treatmentProcessRecord"></param>
        private void UpdateTreatment(CapitalWorkRecord capitalWorkRecordObj, DbConnection connection, TreatmentProcessRecord treatmentProcessRecord)
        {
            // Without a data manager repository the treatment row is not updated. The asset save
            // has already happened by then, and no error is recorded.
            if (_dataManager != null && _dataManager.Repository != null)
            {
                var treatmentRepository = _dataManager.Repository;

                // Finds the treatment row by its uniqueID, the TreatmentID read at load time; a
                // null ID is sent as an empty string.
                string filterExpresionString = string.Format("{0} = @uniqueID", "uniqueID");
                var filterParameters = new Dictionary<string, object>
                    {
                        { "@uniqueID", (object)treatmentProcessRecord.TreatmentID ?? string.Empty }
                    };
                using (var treatmentDataTable = treatmentRepository.GetRows(new WherePackage(filterExpresionString, filterParameters), null))
                {
                    if (treatmentDataTable != null && treatmentDataTable.Rows.Count > 0)
                    {
                        // Only the first matching row is filled; then the whole table is saved.
                        SaveTreatmentData(capitalWorkRecordObj, treatmentDataTable.Rows[0], connection);

                        treatmentRepository.Save(treatmentDataTable, true);
                    }

                }
            }

        }

        private void SaveTreatmentData(CapitalWorkRecord capitalWorkRecordObj, DataRow treatmentRow, DbConnection connection)
        {
            // The name in the comment is the contact's full name when one is found, then the login
            // user name, and otherwise it stays empty.
            string username = string.Empty;

            // Looks up the access control component by name through the toolkit, not through the
            // _accessControlManager field.
            IAccessControlManager securityManager = AppToolKit.GetInstance().GetComponent("MyData.Component.AccessControl") as IAccessControlManager;
            if (securityManager != null)
            {
                if (securityManager.CurrentUser != null)
                {
                    if (!string.IsNullOrWhiteSpace(securityManager.CurrentUser.ContactID))
                    {
                        IContactRecord contact = MyDataContactLocator.Instance.FindRecordById(securityManager.CurrentUser.ContactID);
                        if (contact != null)
                        {
                            username = contact.FullName;
                        }
                    }

                    if (string.IsNullOrEmpty(username))
                    {
                        username = securityManager.CurrentUser.Username;
                    }
                }
            }

            double disposal = capitalWorkRecordObj.DisposalWDV;

            // Change in RV not explained by addition or disposal, for example a proposed RV of
            // 120, an as-of RV of 100, an addition of 30 and a disposal of 5 give 120 - 100 - (30
            // - 5) = -5.
            double adjustment = capitalWorkRecordObj.ProposedRV - capitalWorkRecordObj.AsOfTreatmentDate_RV - (capitalWorkRecordObj.CapitalAddition - capitalWorkRecordObj.DisposalRV);

            // WDV counterpart of the adjustment: a new WDV of 90, an as-of WDV of 80, an addition
            // of 30 and a disposal of 10 give 90 - 80 - 30 + 10 = -10.
            double wdvAdjustment = getNewWDV_AsOfTreatmentDate(capitalWorkRecordObj.ProposedAssetRow, capitalWorkRecordObj.Component, capitalWorkRecordObj.TreatmentDate, connection) - capitalWorkRecordObj.AsOfTreatmentDate_WDV - capitalWorkRecordObj.CapitalAddition + disposal;

            // Records the category display name, the asset ID and the resolved user name in the
            // treatment's comment.
            DataSetHelper.SetPropertyValue(treatmentRow, "treatmentComment", string.Format("Treatment applied on {0}-[{1}] by User [{2}].",
                                                                                                    _assetCategoryMetadata.UIMetadata.DisplayName, capitalWorkRecordObj.AssetID, username));

            DataSetHelper.SetPropertyValue(treatmentRow, "treatmentCost", capitalWorkRecordObj.TotalCapEx);
            DataSetHelper.SetPropertyValue(treatmentRow, "capitalAddition", capitalWorkRecordObj.CapitalAddition);
            DataSetHelper.SetPropertyValue(treatmentRow, "capitalDisposal", capitalWorkRecordObj.DisposalRV);
            DataSetHelper.SetPropertyValue(treatmentRow, "capitalAdjustment", adjustment);
            DataSetHelper.SetPropertyValue(treatmentRow, "capitalWDVAddition", capitalWorkRecordObj.CapitalAddition);
            DataSetHelper.SetPropertyValue(treatmentRow, "capitalWDVDisposal", disposal);
            DataSetHelper.SetPropertyValue(treatmentRow, "capitalWDVAdjustment", wdvAdjustment);
            DataSetHelper.SetPropertyValue(treatmentRow, "treatmentDate", capitalWorkRecordObj.TreatmentDate);
            DataSetHelper.SetPropertyValue(treatmentRow, "treatmentJobNo", capitalWorkRecordObj.TreatmentJobNo);
            DataSetHelper.SetPropertyValue(treatmentRow, "treatmentName", capitalWorkRecordObj.TreatmentName);
            DataSetHelper.SetPropertyValue(treatmentRow, "treatmentComponentName", capitalWorkRecordObj.ComponentName);
            DataSetHelper.SetPropertyValue(treatmentRow, "treatmentType", capitalWorkRecordObj.TreatmentType);
            // Setting this flag removes the treatment from the selection query's results, so it is
            // not offered for bulk processing again.
            DataSetHelper.SetPropertyValue(treatmentRow, "triggeredByCapWorks", true);
            // Links the treatment row to the operation time that ApplyCapWork used for the second
            // archive.
            DataSetHelper.SetPropertyValue(treatmentRow, "_capWorksOperationalTimeStamp", capitalWorkRecordObj.OperationalTimeStamp);

        }

        /// <summary>
        /// Gets  the new WDV as of treatment date.
        /// </summary>
        /// <param name="sourceRow"></param>
        /// <param name="component"></param>
        /// <param name="treatmentDate"></param>
        /// <param name="connection"></param>
        /// <returns></returns>
        private double getNewWDV_AsOfTreatmentDate(DataRow sourceRow, ValuationComponentDescriptor component, DateTime treatmentDate, DbConnection connection)
        {
            // Works on a copy in a fresh table of the category's layout, so evaluating to the
            // treatment date does not change the proposed row.
            using (var dataTable = _assetCategoryMetadata.DataMetadata.ToDataTable())
            {
                var newRow = dataTable.NewRow();

                // The cell array is sized to the table's columns. A source row with fewer values
                // leaves the rest null, and one with more values makes CopyTo throw.
                object[] cells = new object[dataTable.Columns.Count];
                sourceRow.ItemArray.CopyTo(cells, 0);

                newRow.ItemArray = cells;

                // The row is added to the table before it is evaluated.
                dataTable.Rows.Add(newRow);

                AssetDataRowHelper.EvaluateTo(newRow, _assetCategoryMetadata, treatmentDate, connection);  // Evaluates the row value up to appropriate date

                // Returns the component's WDV after evaluation, or 0 when there is no value.
                return DataSetHelper.GetPropertyValue<double>(newRow, component.WDV, 0);
            }

        }

    }
}
