/*
 * Applies an impairment to one asset and lists impairment records for a reporting date. Impair
 * loads the asset row by assetID and archives its state at a "before" timestamp. For each
 * component it evaluates a per-component row copy before and after writing the impairment values,
 * which gives two written down values per component. If any component's impaired value is not
 * strictly lower, Impair stops and returns a failure message. Otherwise it saves an impairment
 * record, stamps audit values, saves the row and archives the after state at the operation
 * timestamp.
 */
#region using declarations

using log4net;
using Cysalix.Data.Database;
using Cysalix.Common.Util;

using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlTypes;
using System.IO;

using MyData.Components.AuditControl;
using MyData.Components.AssetImpair.DataModel;
using static MyData.Components.AssetImpair.DataModel.ImpairmentRecord;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.ValuationPeriod;
using MyData.Components.ValuationPeriod.Data;

using MyData.Data;

#endregion

namespace MyData.Components.AssetImpair.Service
{
    public class ImpairmentService : IImpairmentService
    {
        #region private member fields

        private static readonly ILog _log = LogManager.GetLogger(typeof (ImpairmentService));

        /// <summary>
        /// Used by ArchiveAssetRow to build an archive helper on each call.
        /// </summary>
        private readonly IArchiveHelperFactory _archiveHelperFactory;
        /// <summary>
        /// Builds a repository for the category's table on each Impair call.
        /// </summary>
        private readonly IDatabaseRepositoryFactory _databaseRepositoryFactory;
        private readonly IImpairmentManager _impairmentManager;
        /// <summary>
        /// Passed to the repository and archive factories, and used to open the connection for
        /// written down value evaluation.
        /// </summary>
        private readonly IDatabaseService _databaseService;
                      
        #endregion

        #region constructor

        public ImpairmentService(IArchiveHelperFactory archiveHelperFactory, IDatabaseRepositoryFactory databaseRepositoryFactory, IImpairmentManager impairmentManager, IDatabaseService databaseService)
        {
            if (archiveHelperFactory == null)
            {
                throw new ArgumentNullException("archiveHelperFactory", "archiveHelperFactory is null.");
            }

            if (databaseRepositoryFactory == null)
            {
                throw new ArgumentNullException("databaseRepositoryFactory", "databaseRepositoryFactory is null.");
            }

            if (impairmentManager == null)
            {
                throw new ArgumentNullException("impairmentManager", "impairmentManager is null.");
            }
            

            _archiveHelperFactory = archiveHelperFactory;
            _databaseRepositoryFactory = databaseRepositoryFactory;
            _impairmentManager = impairmentManager;       
            _databaseService = databaseService;
        }

        #endregion
        
        #region IImpairService Members        

        /// <summary>
        /// Creates an impaired asset row.
        /// </summary>
        /// <param name="assetMetadata"></param>
        /// <param name="currentAssetId"></param>
        /// <param name="impairmentContext"></param>
        /// <param name="componentDataRows"></param>
        /// <returns></returns>
        public string Impair(IAssetCategoryMetadata assetMetadata, string currentAssetId, IImpairmentContext impairmentContext, IList<DataRow> componentDataRows)
        {
            // Every argument is checked before any database work, so a null input leaves nothing
            // archived or saved.
            if (assetMetadata == null)
            {
                throw new ArgumentNullException("assetMetadata", "assetMetadata is null.");
            }
            if (currentAssetId == null)
            {
                throw new ArgumentNullException("currAssetId", "Asset Id is null.");
            }
            if (impairmentContext == null)
            {
                throw new ArgumentNullException("impairmentContext", "impairmentContext is null.");
            }
            if (componentDataRows == null)
            {
                throw new ArgumentNullException("componentDataRows", "componentDataRows is null.");
            }

            var dr = _databaseRepositoryFactory.Create(assetMetadata.DataMetadata, _databaseService);
            // GetDataTableAssetRow throws when no row matches, so Rows[0] always exists; if
            // several rows share the assetID, only the first is edited.
            var dt = GetDataTableAssetRow(currentAssetId, dr);
            var currAssetRow = dt.Rows[0];
            // uniqueID, not assetID, is the key that the archive calls and the impairment record
            // use.
            var uniqueId = currAssetRow.GetPropertyValue<int>("uniqueID");

            // One clock reading yields two timestamps. The before state is archived at Before,
            // while the impairment record and the after-state archive both carry
            // OperationTimestamp.
            var times = DatabaseService.SqlTimeStampMillisecondCalculator.GetBeforeAndAfterTimestamp(DateTime.Now);
            var beforeTimestamp = times.Before;
            var afterTimestamp = times.OperationTimestamp;

            // Archive the before state of the asset.
            ArchiveAssetRow(beforeTimestamp, uniqueId, assetMetadata, _databaseService);
            var impairComponentData = impairmentContext.ImpairComponentData;
            // Get the original and impaired wdvs to save into ImpairmentData.
            Dictionary<string, double> impairedWrittenDownValues;
            Dictionary<string, double> originalWrittenDownValues;

            // Besides validating, this writes each passing component's impairment values into
            // currAssetRow, which is what dr.Save persists later.
            var isWrittenDownValueValid = IsWrittenDownValueValid(assetMetadata, currAssetRow, componentDataRows,
                                                  impairComponentData, out originalWrittenDownValues,
                                                  out impairedWrittenDownValues);

            // This return comes before dr.Save, so values already written into currAssetRow stay
            // in memory only.
            if (!isWrittenDownValueValid)
            {
                // aborting the impairment process
                return string.Format("Attempting to impair an asset [{0}] failed validation. The impaired WDV should be less than current WDV per component.", currentAssetId);   
            }

            // Save the impairment data to impairment archive table.
            var result = SaveImpairmentDataToDatabase(afterTimestamp, assetMetadata, uniqueId, originalWrittenDownValues, impairedWrittenDownValues, impairComponentData);

            // A false result from SaveImpairment ends the process before the asset row is saved or
            // the after state is archived.
            if (!result)
            {
                // aborting the impairment process
                return string.Format("Asset [{0}] failed to save impaired data to database.", currentAssetId); 
            }

            // Update asset row with audit values.
            AuditHelper.UpdateAuditValues(currAssetRow, impairmentContext.AssetAuditViewModel);
            // Audit values must be applied first so that they are included in this save.
            dr.Save(dt);            
               
            // Archive the after state of the asset.
            ArchiveAssetRow(afterTimestamp, uniqueId, assetMetadata, _databaseService);
                                              
            // The word "successfully" in this text is what the presenter's "success" check
            // matches.
            return string.Format("Asset [{0}] successfully impaired.", currentAssetId);
        }

        /// <summary>
        /// Gets the all the complete impairment records for an Asset Category.
        /// </summary>
        /// <param name="assetMetadata">Asset category</param>
        /// <param name="statementDate">Financial Report Date</param>
        /// <param name="inclusiveRevaluationPhaseData">Inclusive or excuslive revaluted instances</param>
        /// <returns></returns>
        public IImpairmentRecord[] GetAllImpairmentRecords(IAssetCategoryMetadata assetMetadata, DateTime statementDate, bool inclusiveRevaluationPhaseData = false)
        {            
            // The impairment-date window runs from the start of the financial year containing
            // statementDate up to statementDate itself.
            var begin = FinancialYearHelper.Instance.GetFinancialYearStartDate(statementDate);
            var end = statementDate;

            DateTime remainderFrom;
            DateTime remainderTo;
            // This is the valuation period one year before the financial year start; its
            // close2Timestamp is where the remainder window begins.
            ValuationPeriodDataSet.ValuationPeriodsRow priorVersion = ValuationPeriodManager.Instance.GetValuationPeriod(begin.AddYears(-1));
            bool inlineFinancialYear = FinancialYearHelper.Instance.WithInFinancialYear(statementDate);
            // When WithInFinancialYear is false, the remainder window runs from the prior period's
            // close2Timestamp to the current period's. A missing period or a null timestamp at
            // either end falls back to SqlDateTime.MinValue.
            if (inlineFinancialYear == false)
            {
                ValuationPeriodDataSet.ValuationPeriodsRow currentVersion = ValuationPeriodManager.Instance.GetValuationPeriod(begin);
                remainderFrom = (priorVersion == null || priorVersion.Isclose2TimestampNull()) ? SqlDateTime.MinValue.Value : priorVersion.close2Timestamp;         
                remainderTo = (currentVersion == null || currentVersion.Isclose2TimestampNull()) ? SqlDateTime.MinValue.Value : currentVersion.close2Timestamp;
            }
            else
            {
                // With no closed prior period, only the impairment-date window is queried.
                if (priorVersion == null || priorVersion.Isclose2TimestampNull())
                {
                    return _impairmentManager.GetAllImpairmentRecordsByImpairmentDate(assetMetadata.Identifier, begin, end, inclusiveRevaluationPhaseData).ToArray();
                }
                // Otherwise the remainder window runs from the prior close up to the current time.
                remainderFrom = priorVersion.close2Timestamp;  
                remainderTo = DateTime.Now;
            }

            // Both the impairment-date window and the remainder window are passed to the manager,
            // along with the revaluation flag.
            return _impairmentManager.GetAllImpairmentRecords(assetMetadata.Identifier, begin, end, remainderFrom, remainderTo, inclusiveRevaluationPhaseData).ToArray();
        }

        #endregion

        #region private helper methods

        /// <summary>
        /// Gets the data row for the current asset.
        /// </summary>
        /// <param name="currAssetId"></param>
        /// <param name="dr"></param>
        /// <returns></returns>
        private DataTable GetDataTableAssetRow(string currAssetId, IDatabaseRepository dr)
        {
            // The column name is formatted into the clause, but the asset id is supplied as the
            // @assetID parameter rather than as text in the clause.
            string whereClause = string.Format("{0} = @assetID", "assetID");
            var parameterDictionary = new Dictionary<string, object>
                                          {
                                              {"@assetID", currAssetId}
                                          };

            WherePackage whereClausePackage = new WherePackage(whereClause, parameterDictionary);
            DataTable dt = dr.GetRows(whereClausePackage);

            // An empty result throws InvalidDataException, so callers can index Rows[0] without
            // checking.
            if (dt.Rows.Count == 0)
            {
                throw new InvalidDataException("Asset row missing in database");
            }

            return dt;
        }

        /// <summary>
        /// Archives the current asset.
        /// </summary>
        /// <param name="timestamp"></param>
        /// <param name="uniqueId"></param>
        /// <param name="assetMetadata"></param>
        /// <param name="databaseService"></param>
        private void ArchiveAssetRow(DateTime timestamp, int uniqueId, IAssetCategoryMetadata assetMetadata, IDatabaseService databaseService)
        {
            IArchiveHelper archiveHelper = _archiveHelperFactory.Create(assetMetadata, databaseService);
            // Only this one uniqueID is archived. The archived state and its preview are disposed
            // after Commit, including when Commit throws.
            using (var stateToArchive = archiveHelper.Archive(new[] { uniqueId }, timestamp, true))
            using (var preview = stateToArchive.CreatePreview())
            {
                preview.Commit();
            }
        }

        /// <summary>
        /// Checks if WDV's are valid.
        /// </summary>
        /// <param name="assetMetadata"></param>
        /// <param name="assetRow"></param>
        /// <param name="componentDataRows"></param>
        /// <param name="impairComponentData"></param>
        /// <param name="originalWrittenDownValues"></param>
        /// <param name="impairedWrittenDownValues"></param>
        /// <returns></returns>
        private bool IsWrittenDownValueValid(IAssetCategoryMetadata assetMetadata, DataRow assetRow, IList<DataRow> componentDataRows, Dictionary<ValuationComponentDescriptor, IImpairData> impairComponentData, out Dictionary<string, double> originalWrittenDownValues, out Dictionary<string, double> impairedWrittenDownValues)
        {
            // impaired wdv.
            Dictionary<string, double> impairedWrittenoriginalWrittenDownValues = new Dictionary<string, double>();
            // original wdv.            
            Dictionary<string, double> wrritenDownValues = new Dictionary<string, double>();

            // i pairs each dictionary entry with componentDataRows[i]. The rows must therefore
            // follow the dictionary's enumeration order, and there must be at least as many rows
            // as entries; fewer rows make the indexer throw.
            int i = 0;
            // One connection serves every evaluation in the loop and is disposed when the loop
            // ends, including on the early return.
            using (var connection = _databaseService.CreateConnection())
            {
                foreach (var pair in impairComponentData)
                {
                    var component = pair.Key;
                    var componentName = pair.Value.ComponentName;
                    var impairmentDate = pair.Value.ImpairmentDate;

                    // The first evaluation brings the row copy to the impairment date and gives
                    // the written down value before impairment. The second evaluation runs after
                    // the new useful life, condition, residual and date are written, and gives the
                    // impaired value.
                    AssetDataRowHelper.EvaluateTo(componentDataRows[i], assetMetadata, impairmentDate, connection);

                    //get original wdv
                    double wdv1 = GetWrittenDownValue(componentDataRows[i], pair.Key.WDV);

                    // update the impaired component values.
                    UpdateComponentValues(componentDataRows[i], pair.Value, component);

                    // recalculate wdv
                    AssetDataRowHelper.EvaluateTo(componentDataRows[i], assetMetadata, impairmentDate, connection);

                    //get new wdv
                    double wdv2 = GetWrittenDownValue(componentDataRows[i], pair.Key.WDV);

                    // validate wdvs.
                    var isWrittenDownValid = ValidateWrittenDownValue(wdv1, wdv2);
                    // The first failing component stops the loop and sets both outputs to null;
                    // components processed before it have already had their values written into
                    // assetRow. Passing values are keyed by ComponentName, so two components with
                    // the same name make Add throw ArgumentException.
                    if (!isWrittenDownValid)
                    {
                        originalWrittenDownValues = null;
                        impairedWrittenDownValues = null;
                        return false;
                    }

                    // dictionary of original wdv's
                    wrritenDownValues.Add(componentName, wdv1);

                    // dictionary of impaired wdv's
                    impairedWrittenoriginalWrittenDownValues.Add(componentName, wdv2);

                    // update the impaired component values.
                    UpdateComponentValues(assetRow, pair.Value, component);

                    i++;
                }
            }

            originalWrittenDownValues = wrritenDownValues;
            impairedWrittenDownValues = impairedWrittenoriginalWrittenDownValues;
            return true;
        }

        /// <summary>
        /// Gets the written down value from the current asset data row.
        /// </summary>
        /// <param name="row"></param>
        /// <param name="WDV"></param>
        /// <returns></returns>
        private double GetWrittenDownValue(DataRow row, string WDV)
        {
            return row.GetPropertyValue<double>(WDV);
        }

        /// <summary>
        /// Updates the asset data row correpsonding to a component with impairment values.
        /// </summary>
        /// <param name="row">Asset data row</param>
        /// <param name="impairData"></param>
        /// <param name="component"></param>
        private void UpdateComponentValues(DataRow row, IImpairData impairData, ValuationComponentDescriptor component)
        {
            // Writes the four impairment inputs into the component's columns; the valuation-date
            // column receives the impairment date.
            row.SetPropertyValue(component.UL, impairData.UsefulLife);
            row.SetPropertyValue(component.Spi, impairData.Condition);    
            row.SetPropertyValue(component.ResidualPercentage, impairData.ResidualPercentage);        
            row.SetPropertyValue(component.ValuationDate, impairData.ImpairmentDate);
        }

        /// <summary>
        /// Checks if the Original Written Down Valeus are valid.
        /// </summary>
        /// <param name="originalWrittenDownValue"></param>
        /// <param name="impairedWrittenDownValue"></param>
        /// <returns></returns>
        private bool ValidateWrittenDownValue(double originalWrittenDownValue, double impairedWrittenDownValue)
        {
            // Only a strict decrease passes. A before value of 1000 and an after value of 800
            // returns true, while 800 and 800, or any increase, returns false.
            if (originalWrittenDownValue <= impairedWrittenDownValue)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Saves the impairment data into the archive table.
        /// </summary>
        /// <param name="timestamp"></param>
        /// <param name="assetMetadata"></param>
        /// <param name="currUniqueId"></param>
        /// <param name="originalWrittenDownValues"></param>
        /// <param name="impairedWrittenDownValues"></param>
        /// <param name="impairComponentData"></param>
        /// <returns></returns>
        private bool SaveImpairmentDataToDatabase(DateTime timestamp, IAssetCategoryMetadata assetMetadata, int currUniqueId, Dictionary<string, double> originalWrittenDownValues, Dictionary<string, double> impairedWrittenDownValues, Dictionary<ValuationComponentDescriptor, IImpairData> impairComponentData)
        {
            // One ImpairmentData is built per component, in the dictionary's enumeration order.
            IList<IImpairmentData> componentDataList = new List<IImpairmentData>();
            
            foreach (var pair in impairComponentData)
            {
                IImpairmentData impairmentData = new ImpairmentData();
                var impairData = pair.Value;
                double originalWDV;
                double impairedWDV;
                // TryGetValue leaves 0 when a name is missing. After successful validation, both
                // dictionaries hold every component's name, so both lookups find a value here.
                originalWrittenDownValues.TryGetValue(impairData.ComponentName, out originalWDV);
                impairedWrittenDownValues.TryGetValue(impairData.ComponentName, out impairedWDV);
                impairmentData.ImpairmentDate = impairData.ImpairmentDate;
                impairmentData.BeforeWDV = originalWDV;
                impairmentData.AfterWDV = impairedWDV;
                impairmentData.ComponentName = impairData.ComponentName;
                componentDataList.Add(impairmentData);
            }

            IImpairmentData[] componentData = new IImpairmentData[componentDataList.Count];
            componentDataList.CopyTo(componentData, 0);
            
            IImpairmentRecord impairmentDetails = new ImpairmentRecord();
            // The record is keyed by the operation timestamp, the asset's uniqueID and the
            // category's table name, and the manager's success flag is passed straight back to
            // Impair.
            impairmentDetails.ImpairmentCreatedTimeStamp = timestamp;
            impairmentDetails.AssetUniqueID = currUniqueId;
            impairmentDetails.CategoryIdentifier = assetMetadata.DataMetadata.TableName;
            impairmentDetails.AssociatedImpairmentData = componentData;
            return _impairmentManager.SaveImpairment(impairmentDetails);            
        }

        #endregion

    }
}
