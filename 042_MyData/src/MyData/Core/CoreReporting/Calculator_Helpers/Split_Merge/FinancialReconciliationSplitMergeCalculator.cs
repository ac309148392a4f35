/*
 * Works out the split and merge movements of one asset's valuation component for a reporting
 * period, on top of the base reconciliation calculator. The constructor runs up to three
 * independent branches: one for an asset created by a split, one for an asset disposed by a split
 * or merge, and one for an asset that received merged children. Each branch chooses which
 * valuation balance and which acquired/disposed flags are passed to the depreciation expense
 * calculator. Merge additions accumulate in protected fields through CalculateMergeAdjustments,
 * and the public properties expose split and merge figures only when the matching flag holds.
 * SplitChildMergeParentAcquiredBalance supplies a balance rolled forward from the valuation
 * period's opening figures when no archive snapshot fits.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Cysalix.Common.Util;
using Cysalix.Data.Database;
using log4net;
using MyData.Components.AssetDisposal;
using MyData.Components.AssetImpair.DataModel;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Components.Financials;
using MyData.Components.ValuationPeriod;
using MyData.Components.ValuationPeriod.Data;
using MyData.Core.CoreReporting.Calculator_Helpers.DepreciationExpense;
using MyData.Core.CoreReporting.Calculator_Helpers.ValuationPath;
using ValuationPeriodDataRow = MyData.Components.ValuationPeriod.Data.ValuationPeriodDataSet.ValuationPeriod_DataRow;

namespace MyData.Core.CoreReporting.Calculator_Helpers.Split_Merge
{
    /// <summary>
    /// Counts as valid only for assets touched by a split or merge. The fields below are filled by
    /// the constructor and read back through the properties.
    /// </summary>
    public class FinancialReconciliationSplitMergeCalculator : FinancialReconciliationCalculator.ValidCalculator
    {
        /// <summary>
        /// Parent's disposal date for an asset added by a split. It stays DateTime.MinValue
        /// otherwise, which later turns startInFy into null.
        /// </summary>
        public DateTime SplitAcqDate;
        /// <summary>
        /// Split association date, used to pick the split-merge archive rows whose _timestamp
        /// column matches it.
        /// </summary>
        public DateTime SplitTimeStamp;
        /// <summary>
        /// Running merge totals. CalculateMergeAdjustments adds one merge's delta per call, so
        /// several merges in the period sum here.
        /// </summary>
        protected double MergeAdditionRv;
        protected double _mergeAdditionAccDep;
        protected double MergeAdditionWdv;


        public FinancialReconciliationSplitMergeCalculator(IAssetCategoryMetadata assetCategory, ValuationComponentDescriptor component, DateTime startDate, DateTime endDate,
            DataRow assetRow, IAssetDisposalManager assetDisposalManager, ValuationPeriodDataRow valuationPeriodDataRow, DataRow[] archivesRows, ValuationBalanceFactory valuationBalanceFactory,
            ISplitMergeAssociationManager splitMergeAssociationManager,
            DataRow[] treatmentRows,
            IImpairmentRecord[] impairments,
            DataRow[] splitMergeArchives,
            IDepreciationExpenseCalculatorFactory expenseCalculatorFactory)
            : base(assetCategory, component, startDate, endDate, assetRow, assetDisposalManager, valuationPeriodDataRow,
                   archivesRows, valuationBalanceFactory, splitMergeAssociationManager, treatmentRows, impairments, splitMergeArchives, expenseCalculatorFactory)
        {
           
           string assetId = assetRow.GetPropertyValue<string>("assetID");

            //takes balance of a completely split parent if disposed
            //takes balance of split child if acquired
            //split acq
            IValuationBalance balance = ValuationBalance;

            // These flags start from the base values and, together with balance (default
            // ValuationBalance), may be replaced by the branches below. When several branches
            // apply, the later one wins, so the split-disposal branch overrides the choice made by
            // the split-addition branch.
            bool isAcquired = IsAcquiredInFy;
            bool isDisposed = IsDisposedInFy;

            // A split child's opening date is its parent's disposal date, found through the split
            // association.
            if (IsAddedDueToSplit)
            {
                int splitParentId = splitMergeAssociationManager.GetSplitParentID(assetCategory.Identifier, assetRow.GetUniqueID());
                var splitParentRecord = assetDisposalManager.GetDisposedAssetRecord(assetCategory.Identifier, splitParentId);
                DateTime openDate = splitParentRecord.DisposalDate;

                SplitAcqDate = splitParentRecord.DisposalDate;
                SplitTimeStamp = splitMergeAssociationManager.GetSplitDate(assetCategory.Identifier, assetRow.GetUniqueID());

                if (IsAcquiredInFy)
                {
                     // Latest valuation date among archive rows stamped with the split time. Max
                     // throws if no row carries that timestamp, so such a row must exist on this
                     // path.
                     DateTime validValDate = splitMergeArchives.Where(a => a.GetPropertyValue<DateTime>("_timestamp") == SplitTimeStamp).Max(a => a.GetPropertyValue<DateTime>(component.ValuationDate));

                    DataRow acqRow = null;

                    // A MinValue result leaves acqRow null, so the exception below is thrown.
                    if (validValDate != DateTime.MinValue)
                    {
                        acqRow = splitMergeArchives.FirstOrDefault(a => a.GetPropertyValue<DateTime>("_timestamp") == SplitTimeStamp);
                        // Later archive processing and the expense calculator see only valuations
                        // from the split snapshot onward, which drops history inherited from the
                        // parent.
                        archivesRows = archivesRows.Where(a => a.GetPropertyValue<DateTime>(component.ValuationDate) >= validValDate).ToArray();
                    }

                    if (acqRow == null)
                    {
                        
                        string msg = String.Format("unable to find acquisition row for asset id {0} in category {1} ",
                            assetRow.GetUniqueID(),
                            assetCategory.UIMetadata.DisplayName);

                        throw new Exception(msg);
                    }

                    // Balance of the split snapshot, evaluated at the parent's disposal date.
                    AcquiredBalance = valuationBalanceFactory.CreateValuationBalance(acqRow, component, assetCategory, openDate);

                    balance = AcquiredBalance;
                    // The acquisition counts in this period only when the split date passes
                    // DateTimeHelper.IsBetween for startDate..endDate.
                    isAcquired = DateTimeHelper.IsBetween(SplitAcqDate, startDate, endDate, true, true);

                }
                else //law of conservation
                {
                    //if first row of fy exists use that
                    //if not create blank valuationbalance object with all values set to zero

                    DateTime validValDate = DateTime.MinValue;

                    // The asset existed before this period, so look for a split snapshot whose
                    // valuation date differs from its acquisition date. A row valued on the same
                    // day it was acquired is not taken as a prior valuation.
                    if (splitMergeArchives != null && splitMergeArchives.Any())
                    {
                        //include check if the val date is the same as acq date of asset
                        var y = splitMergeArchives.Where(a => a.GetPropertyValue<DateTime>("_timestamp") == SplitTimeStamp
                                                           && a.GetPropertyValue<DateTime>(component.AcqusitionDate) != a.GetPropertyValue<DateTime>(component.ValuationDate));

                        if (y.Any())
                            validValDate = y.Max(a => a.GetPropertyValue<DateTime>(component.ValuationDate));
                    }

                    // The snapshot is used only when it predates the split date. For example, a
                    // snapshot valued 1 March with the parent disposed 1 April uses the row, while
                    // one valued 1 May falls through to the opening-balance fallback.
                    if (validValDate != DateTime.MinValue && validValDate < openDate)
                    {
                        DataRow acqRow = splitMergeArchives.FirstOrDefault(a => a.GetPropertyValue<DateTime>("_timestamp") == SplitTimeStamp
                                                                             && a.GetPropertyValue<DateTime>(component.ValuationDate) == validValDate);

                        AcquiredBalance = valuationBalanceFactory.CreateValuationBalance(acqRow, component, assetCategory, openDate);

                        balance = AcquiredBalance;
                        isAcquired = DateTimeHelper.IsBetween(SplitAcqDate, startDate, endDate, true, true);
                    }
                    else
                    {
                        // No usable snapshot: derive the balance from the valuation period's
                        // opening RV and WDV, rolled forward to the split date.
                        AcquiredBalance = new SplitChildMergeParentAcquiredBalance(valuationPeriodDataRow, openDate);

                        balance = AcquiredBalance;
                        isAcquired = DateTimeHelper.IsBetween(SplitAcqDate,startDate,endDate,true,true);
                    }
                    
                }

                if (IsDisposedInFy)
                {
                    // A split child also disposed in this period hands its disposal balance to the
                    // expense calculator. AcquiredBalance stays set for the AquiredFromSplit
                    // properties.
                    balance = DisposedBalance;
                }


                // Built from archivesRows after any filtering above, starting at the split date.
                ArchiveValuationInfos = GetArchiveValuationInfos(archivesRows, openDate);
            }
            //split disposed
            if (IsDisposedDueToSplitMerge)
            {
                var disposedRecord = assetDisposalManager.GetDisposedAssetRecord(assetCategory.Identifier, assetRow.GetUniqueID());

                if (disposedRecord != null)
                {
                    // The disposal counts only when its date passes the period check. The balance
                    // is the asset row evaluated at the disposal date.
                    isDisposed = DateTimeHelper.IsBetween(disposedRecord.DisposalDate, startDate, endDate, true, true);
                    balance = valuationBalanceFactory.CreateValuationBalance(assetRow, component, assetCategory, disposedRecord.DisposalDate);
                }
            }
            //merge add
            if (IsAdditionDueToMerge)
            {
                // Merge associations for this asset, one item per merged child.
                var mergeData = splitMergeAssociationManager.GetMergeData(assetCategory.Identifier, assetRow.GetUniqueID());

                // Starts at DateTime.MinValue. Only an item whose associationDate equals the item
                // directly before it is skipped: dates A, A, B process A then B, while A, B, A
                // process all three.
                DateTime lastTimestamp = new DateTime();

                foreach (var item in mergeData)
                {
                    // repeat operations with identical timestamps are skipped
                    if (lastTimestamp != item.associationDate)
                    {

                        // Every merged child must have a disposal record, or the whole calculation
                        // throws.
                        DisposedAsset disposedRow = assetDisposalManager.GetDisposedAssetRecord(assetCategory.Identifier, item.childUniqueID);

                        if (disposedRow == null)
                        {
                            throw new InvalidOperationException("Merge operation missing child disposed record.");
                        }

                        // Only children disposed within the period contribute to this period's
                        // merge addition.
                        if (DateTimeHelper.IsBetween(disposedRow.DisposalDate, startDate, endDate, true, true))
                        {
                            CalculateMergeAdjustments(item.associationDate, archivesRows, splitMergeArchives, disposedRow.DisposalDate, valuationPeriodDataRow);
                        }

                        lastTimestamp = item.associationDate;
                    }
                }
            }

            if (expenseCalculatorFactory != null)
            {
                int assetUniqueID = assetRow.GetUniqueID();
                // Null when SplitAcqDate was never set, that is, when the asset was not added by a
                // split.
                DateTime? startInFy = SplitAcqDate == DateTime.MinValue ? (DateTime?)null : SplitAcqDate;
                List<AssetAssociationDataSet.SubAssetsRow> mergeSplitData = splitMergeAssociationManager.GetAllSplitData(assetCategory.Identifier, assetRow.GetUniqueID(), true).ToList();
                bool isParentOfSplit = mergeSplitData.FirstOrDefault(item => item.type == ((int)AssociationType.AssetSplit) && item.parentUniqueID == assetUniqueID) != null;
                bool isChildOfSplit = mergeSplitData.FirstOrDefault(item => item.type == ((int)AssociationType.AssetSplit) && item.childUniqueID == assetUniqueID) != null;
                // The asset is treated as a split asset only when it is both a split parent and a
                // split child and also has a split date.
                bool isSplitAsset = startInFy.HasValue && isParentOfSplit && isChildOfSplit;
                var expenseCalculator = expenseCalculatorFactory.CreateDepreciationExpenseCalculator(assetCategory, assetId,
                                                                                                     archivesRows,
                                                                                                     valuationBalanceFactory,
                                                                                                     valuationPeriodDataRow,
                                                                                                     isAcquired,
                                                                                                     isDisposed,
                                                                                                     balance,
                                                                                                     component,
                                                                                                     MyData.Components.ValuationPeriod.FinancialYearHelper.Instance.GetFinancialYear(startDate),
                                                                                                     endDate,
                                                                                                     startInFy,
                                                                                                     isSplitAsset);
                // Monthly and total depreciation come from the expense calculator, which is built
                // with the balance and flags chosen above.
                MonthlyDepreciationExp = expenseCalculator.AllMonthDepExp;
                this.DepreciationExpense = expenseCalculator.TotalExpense;
            }

            //treatments
            CalculateAdjustments(treatmentRows);
            
            
        }

        /// <summary>
        /// Only assets touched by a split or merge are handled by this calculator.
        /// </summary>
        public override bool IsValid
        {
            get
            {
                bool isValid = IsAddedDueToSplit
                    || IsDisposedDueToSplitMerge
                    || IsAdditionDueToMerge;

                return isValid;
            }
        }

        /// <summary>
        /// Acquisitions caused by a split are left out of ordinary acquisitions and reported
        /// through the AquiredFromSplit properties instead.
        /// </summary>
        public override bool IsAcquired
        {
            get
            {
                return IsAcquiredInFy && !IsAddedDueToSplit; 
            }
        }

        public bool IsAddedDueToSplit
        {
            get { return base.IsAddedDueToSplit; }
        }

        public double AquiredFromSplitRV
        {
            get
            {
                if (IsAddedDueToSplit && AcquiredBalance != null)
                {
                    return AcquiredBalance.RV;
                }
                
                return 0d;
            }

        }
        public double AquiredFromSplitWDV
        {
            get
            {
                if (IsAddedDueToSplit && AcquiredBalance != null)
                {
                    return AcquiredBalance.WDV;
                }

                return 0d;
            }
        }
        /// <summary>
        /// Accumulated depreciation is RV minus WDV; for example, RV 1000 and WDV 600 give 400.
        /// </summary>
        public double AquiredFromSplitAccDep
        {
            get
            {
                if (IsAddedDueToSplit && AcquiredBalance != null)
                {
                    return AcquiredBalance.RV - AcquiredBalance.WDV;
                }

                return 0d;
            }
        }
        public double AquiredFromSplitResidualValue
        {
            get
            {
                if (IsAddedDueToSplit)
                {
                    return AcquiredBalance.ResidualValue;
                }
                return 0d;
            }
        }
        
        /// <summary>
        /// Disposals caused by a split or merge are left out of ordinary disposals and reported
        /// through the DisposedFromSplitMerge properties.
        /// </summary>
        public override bool IsDisposed
        {
            get { return IsDisposedInFy && !IsDisposedDueToSplitMerge; }
        }
        public bool IsDisposedDueToSplitMerge
        {
            get { return base.IsDisposedDueToSplitMerge; }
        }
        public bool IsDisposedDueToSplit
        {
            get { return base.IsDisposedDueToSplit; }
        }

        public bool IsDisposedDueToMerge
        {
            get { return base.IsDisposedDueToMerge; }
        }

        public double DisposedFromSplitMergeRV
        {
            get
            {
                return base.DisposedFromSplitMergeRV;
            }
        }
        public double DisposedFromSplitMergeWDV
        {
            get { return base.DisposedFromSplitMergeWDV; }
        }
        public double DisposedFromSplitMergeAccDep
        {
            get { return base.DisposedFromSplitMergeAccDep; }
        }
        /// <summary>
        /// Returns zero unless the disposal came from a split or merge.
        /// </summary>
        public double DisposedFromSplitMergeResidualValue
        {
            get
            {
                if (IsDisposedDueToSplitMerge)
                {
                    return base.DisposedFromSplitMergeResidualValue;
                }
                return 0d;
            }
        }

        public bool IsAdditionDueToMerge
        {
            get { return base.IsAdditionDueToMerge; }
        }

        /// <summary>
        /// Merge totals are reported only for assets that gained merged children; otherwise the
        /// result is zero whatever the field holds.
        /// </summary>
        public double MergeAdditionRV
        {
            get
            {
                if (IsAdditionDueToMerge)
                {
                    return MergeAdditionRv;
                }
                return 0d;
            }
            
        }
        public double MergeAdditionWDV
        {
            get
            {
                if (IsAdditionDueToMerge)
                {
                    return MergeAdditionWdv;
                }
                return 0d;
            }
        }
        public double MergeAdditionAccDep
        {
            get
            {
                if (IsAdditionDueToMerge)
                {
                    return _mergeAdditionAccDep;
                }
                return 0d;
            }
        }

        /// <summary>
        /// Adds one merge's effect. It takes the asset's valuation just after the merge (the
        /// split-merge archive at the operation timestamp) minus its valuation just before (the
        /// regular archive at the preceding timestamp), both evaluated to the merge date.
        /// </summary>
        private void CalculateMergeAdjustments(DateTime mergeTimestamp, DataRow[] archivesRows, DataRow[] splitMergeArchives, DateTime mergeDate, ValuationPeriodDataRow valuationPeriodDataRow)
        {

            // Turns the merge time into the exact before and operation timestamps that archive
            // rows are matched against.
            var times = DatabaseService.SqlTimeStampMillisecondCalculator.GetBeforeAndAfterTimestamp(mergeTimestamp);

            DateTime archive1Timestamp = times.Before;
            DateTime archive2Timestamp = times.OperationTimestamp;

            var archive2Row = splitMergeArchives.Select(archiveRow => new {archiveRow, timeStamp = archiveRow.GetPropertyValue<DateTime>("_Timestamp")}).Where(a => a.timeStamp == archive2Timestamp).Select(a => a.archiveRow).FirstOrDefault();
            var archive1Row = archivesRows.Select(archivesRow => new {archivesRow, timeStamp = archivesRow.GetPropertyValue<DateTime>("_Timestamp")}).Where(a => a.timeStamp == archive1Timestamp).Select(a => a.archivesRow).FirstOrDefault();

            bool useFirstRowAsWashUp = false;
            double archive1RV = 0;
            double archive1WDV = 0;

            // When there is a post-merge archive but no pre-merge one, and the asset was not
            // acquired this period, the pre-merge baseline is the valuation period's opening
            // balance rolled to the merge date. Any other missing archive throws.
            if ((archive2Row != null) && (archive1Row == null) && !IsAcquiredInFy)
            {
                //no archive one is acquisition.. from split condition.
                //get acq balance based on mergesplit timestamp
                useFirstRowAsWashUp = true;
            
                SplitChildMergeParentAcquiredBalance acqBalance = new SplitChildMergeParentAcquiredBalance(valuationPeriodDataRow, mergeDate);

                archive1RV = acqBalance.RV;
                archive1WDV = acqBalance.WDV;

            }
            else if ((archive1Row == null) || (archive2Row == null))
            {
                throw new InvalidOperationException("Merge operation missing archives.");
            }

            if (!useFirstRowAsWashUp)
            {
                // Both snapshots are evaluated to the merge date before their values are read, so
                // the difference reflects the merged-in value rather than depreciation between
                // snapshot dates.
                AssetDataRowHelper.EvaluateTo(archive1Row, assetCategory, mergeDate);

                archive1RV = archive1Row.GetPropertyValue<double>(component.RV);
                archive1WDV = archive1Row.GetPropertyValue<double>(component.WDV);
            }


            AssetDataRowHelper.EvaluateTo(archive2Row, assetCategory, mergeDate);

            double archive2RV = archive2Row.GetPropertyValue<double>(component.RV);
            double archive2WDV = archive2Row.GetPropertyValue<double>(component.WDV);
            
            // Reads the running total through the property, which returns the field because this
            // method runs only for merge additions. Example: before RV 500 and WDV 300, after RV
            // 800 and WDV 450 add 300 to RV and 150 to WDV; a second merge adds its own delta on
            // top.
            MergeAdditionRv = MergeAdditionRV + archive2RV - archive1RV;
            MergeAdditionWdv = MergeAdditionWDV + archive2WDV - archive1WDV;
            //accumulated depreciation, considering the lump sum merge
            _mergeAdditionAccDep = MergeAdditionRv - MergeAdditionWdv;
        }

        private DateTime GetSQLMergeTimeStamp(DateTime mergeTimestamp)
        {
            var sqlTimeCalculator = new SQLTimeStampMillisecondCalculator();
            return sqlTimeCalculator.CalculateSQLDateTime(mergeTimestamp);
        }



        /// <summary>
        /// Hides the base property with a public setter so the constructor can store the rebuilt
        /// archive infos. Reads and writes go straight to the base value.
        /// </summary>
        public new ArchiveValuationInfo[] ArchiveValuationInfos
        {
            get { return base.ArchiveValuationInfos; }
            set { base.ArchiveValuationInfos = value; }
        }

    }

    /// <summary>
    /// Balance built from a valuation period row's opening figures. RV, daily depreciation and
    /// residual value are the opening values unchanged, while WDV is the opening WDV depreciated in
    /// a straight line to the balance date.
    /// </summary>
    public class SplitChildMergeParentAcquiredBalance : IValuationBalance
    {
        private readonly ValuationPeriodDataRow _valuationPeriodDataRow;
        private readonly DateTime _balanceDate;

        /// <summary>
        /// The fields are assigned before the null check, but a null row still throws before
        /// EvaluateBalance runs.
        /// </summary>
        public SplitChildMergeParentAcquiredBalance(ValuationPeriodDataRow valuationPeriodDataRow, DateTime balanceDate)
        {
            _valuationPeriodDataRow = valuationPeriodDataRow;
            _balanceDate = balanceDate;

            if(valuationPeriodDataRow == null)
                throw new ArgumentNullException("valuationPeriodDataRow");

            EvaluateBalance(balanceDate);
        }

        public DateTime BalanceDate
        {
            get { return _balanceDate; }
        }

        public double Age
        {
            get; private set;
        }

        public double RUL
        {
            get; private set;
        }

        public double RV
        {
            get
            {
                return _valuationPeriodDataRow.openRV;
            }
        }

        public double WDV
        {
            get { return wdv; }
        }

        public double DailyDep
        {
            get
            {
                return _valuationPeriodDataRow.openDailyDep;
            }
        }

        public double ResidualValue
        {
            get
            {
                return _valuationPeriodDataRow.openResidualValue;
            }
        }

        /// <summary>
        /// This is the open balance for the assets in FY.
        /// </summary>
        public double OpenWDV
        {
            get
            {
                return _valuationPeriodDataRow.openWDV;
            }
        }

        private double wdv;

        /// <summary>
        /// Whole days from the period start to the balance date, times the opening daily
        /// depreciation, come off the opening WDV. For example, opening WDV 10000, daily
        /// depreciation 5 and 30 days give 9850. A date before the period start gives negative days
        /// and raises WDV. A date must be passed, because .Value throws on the null default.
        /// </summary>
        public void EvaluateBalance(DateTime? balanceDate = null)
        {
            DateTime periodStart = _valuationPeriodDataRow.ValuationPeriodsRow.startDate;

            double days = (balanceDate.Value.Date - periodStart.Date).TotalDays;

            wdv = _valuationPeriodDataRow.openWDV - (days*DailyDep);

        }
    }
}
