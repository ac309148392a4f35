using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using Cysalix.Common.Util;
using Cysalix.Controls.ProgressControl.Multiple;
using Cysalix.Controls.ProgressControl.Multiple.DomainModels;
using MyData.Components.AssetDisposal;
using MyData.Components.AssetRegister.Archive.ArchiveStratergy;
using MyData.Components.AssetRegister.Archive.ArchiveStratergy.Interface;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.ValuationPeriod;
using MyData.Components.ValuationPeriod.Close2.Indexation;
using Cysalix.Data.Database;
using MyData.Components.ValuationPeriod.Data;
using MyData.Components.Financials;

namespace MyData.Components.AssetRegister.Archive.ArchiveStrategy.Implementations
{
    /// <summary>
    /// Given the data an strategy, it will have a common logic for archieve and revaluation or close
    /// </summary>
    public class Close2BulkArchiveStrategy : IArchiveStrategy
    {
        #region Fields
        private readonly MultipleProgressDomainModel _domainModel;
        private readonly IndexationDataSet _indexationDataSet;
        private readonly int _currentFinancialYear;
        private readonly IAssetDisposalManager _disposalManager;
        private readonly IDatabaseService _iDatabaseService;

        private int _arciveRowsCreated;

        private Dictionary<string, decimal> _indexationByComponentName;
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="domainModel"></param>
        /// <param name="indexationDataSet"></param>
        /// <param name="iDatabaseService"></param>
        /// <param name="currentFinancialYear"></param>
        /// <param name="disposalManager"></param>
        public Close2BulkArchiveStrategy(MultipleProgressDomainModel domainModel, 
                                        IndexationDataSet indexationDataSet, 
                                        int currentFinancialYear, 
                                        IAssetDisposalManager disposalManager,
                                        IDatabaseService iDatabaseService)
        {
            _domainModel = domainModel;
            _indexationDataSet = indexationDataSet;
            _currentFinancialYear = currentFinancialYear;
            _disposalManager = disposalManager;
            _iDatabaseService = iDatabaseService;
        }
        #endregion

        #region Implementation of IArchiveStrategy

        /// <summary>
        /// Year-close archive: loads disposals, clears unset valuation dates, looks up this year's
        /// indexation per component, then applies it and commits in one transaction.
        /// </summary>
        public ArchiveStrategyResponse Archive(IStateToArchive currState, IArchiveHelper archiveHelper, int total, int batchEnd, DbConnection connection)
        {
            var response = new ArchiveStrategyResponse();
            _arciveRowsCreated = 0;
            archiveHelper.ArchiveRowCreated += archiveHelper_ArchiveRowCreated;

            // Disposal data for this category must be loaded before the should-archive delegate
            // consults the disposal manager.
            _disposalManager.LoadData(new string[] { archiveHelper.Metadata.Identifier }, connection);
            IAssetCategoryMetadata assetCategory = archiveHelper.Metadata;

            IArchivePreview archivePreview = currState.CreatePreview(null, connection);
            MyData.Components.ValuationPeriod.Data.ValuationPeriodDataSet.ValuationPeriodsRow valuationPeriod = ValuationPeriodManager.Instance.GetValuationPeriod(FinancialYearHelper.Instance.CurrentStartDate, null);
            // The valuation-period token is held only while default fields are cleared on the
            // preview rows.
            using (IToken token = ValuationPeriodManager.Instance.CreateTokenWithData(valuationPeriod, new[] { assetCategory }, null))
            {
                // Set the ULDate fields to null if the ULDate < archive valuation date for FAR pattern as we can't pass in a NULL default value for FAR
                foreach (DataRow archive in archivePreview.Archives.Rows)
                {
                    // Components whose valuation date is DateTime.MinValue have their defaulted
                    // fields set back to null.
                    foreach (var component in currState.Metadata.ValuationOutputs.Select(component => new { component, valDate = DataSetHelper.GetPropertyValue<DateTime>(archive, component.ValuationDate) }).Where(a => a.valDate == DateTime.MinValue).Select(a => a.component))
                    {
                        AssetDataRowHelper.SetRowDefaultsToNull(archive, component);
                    }
                }
            }

            #region Apply indexation to the asset registers
            _domainModel.TotalPositions = total;
            // Refreshes indexation values from the database so the lookup below sees current rows.
            _indexationDataSet.UpdateDataSet(connection);
            DataTable indexationValues = _indexationDataSet.Tables[0];
            // Sorting by category then component makes the data view indexable by those two keys
            // for FindRows.
            // (a plain view of the table: LINQ's AsDataView is not there under Mono)
            using (var resultDataView = new DataView(indexationValues, "financialYear = " + _currentFinancialYear,
                "categoryIdentifier, componentIdentifier", DataViewRowState.CurrentRows))
            {
                var indexationByComponentName = new Dictionary<string, decimal>();
                // Each valuation component of the category must have exactly one indexation row
                // for the current financial year.
                foreach (var foundRows in assetCategory.ValuationOutputs.Select(valuationComponentDescriptor => resultDataView.FindRows(new object[] { assetCategory.Identifier, valuationComponentDescriptor.ComponentName })))
                {
                    // Zero or duplicate rows abort the whole archive with an exception.
                    if (foundRows.Length != 1)
                    {
                        throw new Exception("A error has been occurred while retrieving indexation record");
                    }

                    string componetIdentifier = ((IndexationDataSet.IndexationRow)foundRows[0].Row).componentIdentifier;
                    decimal indexationValue = DataSetHelper.GetPropertyValue<decimal>(foundRows[0].Row, "indexationValue");

                    // Add throws if two components share a component identifier.
                    indexationByComponentName.Add(componetIdentifier, indexationValue);
                }

                // With no components the preview is neither indexed nor committed.
                if (indexationByComponentName.Count > 0)
                {
                    // The delegate decides per row, using disposals and the post-revaluation
                    // timestamp, whether indexation is applied.
                    ArchiveAndApplyIndexation(archivePreview, assetCategory, indexationByComponentName, _disposalManager, connection, total, batchEnd, (assetCategoryMetadata, dataRow, timeStamp) => CloseValuationPeriodDataHelper.AssetShouldArchiveDelegate(_disposalManager, assetCategoryMetadata, dataRow, timeStamp));
                }
            }
            #endregion

            response.Success = true;
            return response;
        }
        #endregion
        #region Event Handlers

        private void archiveHelper_ArchiveRowCreated(DataRow archiveRow)
        {
            _arciveRowsCreated++;
            _domainModel.CurrentPosition = _arciveRowsCreated;
        }  
        #endregion

        #region Private methods

        /// <summary>
        /// Archive and apply indexation to the new archive.
        /// </summary>
        /// <param name="preview"></param>
        /// <param name="assetCategoryMetadata"></param>
        /// <param name="indexationByComponentName"></param>
        private void ArchiveAndApplyIndexation(IArchivePreview preview, IAssetCategoryMetadata assetCategoryMetadata, Dictionary<string, decimal> indexationByComponentName, IAssetDisposalManager disposalManager, DbConnection connection, int total, int current, ArchiveHelper.AssetShouldArchiveDelegate shouldArchiveDelegate = null)
        {
            _indexationByComponentName = indexationByComponentName;
            DateTime postRevalAdjTimeStamp = FinancialYearHelper.Instance.GetPostRevalAdjTimeStamp(FinancialYearHelper.Instance.CurrentFinancialYear);
            // The commit runs inside a transaction scope; an exception before Complete leaves
            // nothing committed.
            using (var scope = _iDatabaseService.CreateTransactionScope())
            {
                foreach (DataRow archiveRow in preview.Archives.Rows)
                {
                    // If the delegate is not set then update all the read only archives
                    if ((shouldArchiveDelegate == null || shouldArchiveDelegate(assetCategoryMetadata, archiveRow, postRevalAdjTimeStamp)))
                    {
                        ApplyIndexationToArchiveRow(archiveRow, assetCategoryMetadata);
                    }
                }

                _domainModel.Message = "Applying indexation.....";
                _domainModel.TotalPositions = total;
                _domainModel.CurrentPosition = current;

                // Progress switches to a regular bar just before commit.
                _domainModel.Style = ProgressStyle.ProgressBar;
                preview.Commit(connection);
                scope.Complete();
            }
        }

        /// <summary>
        ///  Update the valuation pattern components for all indexation enabled categories. The valuation components will be updated as per the valuation pattern.
        /// </summary>
        /// <param name="archiveRow"></param>
        /// <param name="assetCategoryMetadata"></param>
        private void ApplyIndexationToArchiveRow(DataRow archiveRow, IAssetCategoryMetadata assetCategoryMetadata)
        {
            // Update the valuation pattern components for all indexation enabled categories. The valuation components will be updated as per the valuation pattern.
            DateTime timestamp = DateTime.MinValue;
            // Totals are summed across components after indexation, so they are set from the
            // indexed values.
            decimal totalWdv = 0;
            decimal totalRv = 0;
            string auditComment = "";
            bool auditRequired = false;
            foreach (ValuationComponentDescriptor component in assetCategoryMetadata.ValuationOutputs)
            {
                decimal indexation = 0;
                // A component without an indexation entry gets 0%, which leaves its values
                // unchanged.
                if (_indexationByComponentName.ContainsKey(component.ComponentName))
                {
                    indexation = _indexationByComponentName[component.ComponentName];
                }

                // Get the fields of the components
                string[] fields = new HashSet<string>(new[] { component.WDV, component.RV, component.ResidualValue, component.DailyDepreciation, component.URR, component.AD }).Where(field => archiveRow.Table.Columns.Contains(field)).ToArray();
                ApplyIndexation(archiveRow, indexation, fields);
                DateTime valuationDate = DataSetHelper.GetPropertyValue<DateTime>(archiveRow, component.ValuationDate);

                // Set the values to default if the valution date is MinValue for FAR pattern as we can't pass in a NULL defult value for FAR
                if (valuationDate == timestamp)
                {
                    AssetDataRowHelper.SetRowDefaultsToNull(archiveRow, component);
                }

                // Refresh the total WDV and total RV each iteration.
                decimal wdv = DataSetHelper.GetPropertyValue(archiveRow, component.WDV, (decimal)0);
                decimal rv = DataSetHelper.GetPropertyValue(archiveRow, component.RV, (decimal)0);
                totalWdv = totalWdv + wdv;
                totalRv = totalRv + rv;
                // auditComment is copied from the row only when the row's comment is null or
                // empty, so an existing comment is not prefixed to the indexation notes.
                if (auditComment == string.Empty && (archiveRow["auditComment"] == DBNull.Value || (string)archiveRow["auditComment"] == string.Empty))
                { auditComment = archiveRow["auditComment"].ToString(); }

                // Only positive indexation is recorded in the audit trail; zero or negative rates
                // change values silently.
                if (indexation > 0)
                {
                    auditRequired = true;
                    // Notes are appended while the comment is under 230 characters; after that
                    // "..." is appended once.
                    if (auditComment.Count() < 230)
                    {
                        if (string.IsNullOrEmpty(auditComment))
                        {
                            // Example: component "Building" at 3.5 gives "Building to 3.5%".
                            auditComment = string.Format("{0} to {1}%", component.ComponentName, indexation);
                        }
                        else
                        {
                            var newComment = string.Format("{0} to {1}%", component.ComponentName, indexation);
                            auditComment = string.Format("{0} \n{1}", auditComment, newComment);
                        }
                    }
                    else if (!auditComment.Contains("..."))
                    {
                        auditComment = auditComment + "...";
                    }
                }
                // Daily depreciation uses the indexed WDV of this component.
                UpdateComponentDailyDepOnDiminishingPattern(archiveRow, component, (double)wdv);
            }

            // Totals are written after all components are processed.
            UpdateTotalFields(archiveRow, totalWdv, totalRv);
            if (auditRequired == true)
            {
                UpdateAuditTrail(archiveRow, auditComment);
            }
        }

        /// <summary>
        /// Update the daily dep on archive row. This is required since the values are changed in the archive row after applying indexation. Also, during the preview time the daily dep is updated to diminishing pattern, however the daily dep calulated during the preview will be for the original archive row, hence it might not correct after the indexation.
        /// </summary>
        /// <param name="archiveRow"></param>
        /// <param name="component"></param>
        /// <param name="startDepWdv"></param>
        private void UpdateComponentDailyDepOnDiminishingPattern(DataRow archiveRow, ValuationComponentDescriptor component, double startDepWdv)
        {
            // Only diminishing-value patterns are recalculated; other patterns keep the daily
            // depreciation from the preview.
            string pattern = DataSetHelper.GetPropertyValue(archiveRow, component.Pattern, string.Empty);
            if (MyData.Components.ValuationPatterns.Data.Age.SystemPatterns.IsDiminishingValuePattern(pattern))
            {
                MyData.Components.ValuationPatterns.Data.Interfaces.IValuationPattern systemValPattern = MyData.Components.ValuationPatterns.Data.Age.SystemPatterns.GetNewSystemValuationPattern(pattern);
                if (systemValPattern == null) return;
                double ul = DataSetHelper.GetPropertyValue(archiveRow, component.UL, 0D);
                double rv = DataSetHelper.GetPropertyValue(archiveRow, component.ResidualValue, 0D);
                // Depreciation is recomputed from age zero with the indexed WDV as the starting
                // value.
                double dailyDep = ValuationFunctions.DailyDepreciation2((double)0, rv, systemValPattern.ConsumptionGradient(0D), ul, pattern, startDepWdv); // archived wdv
                archiveRow[component.DailyDepreciation] = dailyDep;
            }
        }

        /// <summary>
        /// Update the valuation components after applying the indexation
        /// </summary>
        /// <param name="archiveRow"></param>
        /// <param name="indexation"></param>
        /// <param name="fieldsToUpdate"></param>
        private void ApplyIndexation(DataRow archiveRow, decimal indexation, IEnumerable<string> fieldsToUpdate)
        {
            foreach (string field in fieldsToUpdate)
            {
                // Scales each field by the rate as a percentage: 1000 with indexation 5 becomes
                // 1000 × 1.05 = 1050. Missing values count as 0.
                archiveRow[field] = DataSetHelper.GetPropertyValue(archiveRow, field, (decimal)0) * (1 + indexation / 100.0m);
            }
        }

        /// <summary>
        /// Update the valuation total fields
        /// </summary>
        /// <param name="archiveRow"></param>
        /// <param name="totalWdv"></param>
        /// <param name="totalRv"></param>
        private void UpdateTotalFields(DataRow archiveRow, decimal totalWdv, decimal totalRv)
        {
            archiveRow["TotalWDV"] = totalWdv;
            archiveRow["TotalRV"] = totalRv;
            // TotalAD is RV minus WDV, floored at zero: RV 1200 and WDV 900 give 300; RV 800 and
            // WDV 900 give 0.
            decimal totaladj = totalRv - totalWdv;
            if (totaladj < 0) { totaladj = 0; }
            archiveRow["TotalAD"] = totaladj;
        }

        //update the audittrail due to applying indexation
        private void UpdateAuditTrail(DataRow archiveRow, string auditComment)
        {
            int financialYear = _currentFinancialYear;
            // The valuer valuation date is set to the end of the current financial year, time part
            // dropped.
            DateTime finYearenddate = FinancialYearHelper.Instance.GetFinancialYearEndDate(financialYear).Date;
            archiveRow["changeType"] = @"Indexation";
            archiveRow["valuerValuationDate"] = finYearenddate;
            archiveRow["auditComment"] = auditComment;
        }
        #endregion
    }
}
