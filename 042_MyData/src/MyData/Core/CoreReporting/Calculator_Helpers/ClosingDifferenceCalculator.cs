/*
 * Decides whether an asset's component can take part in a closing-difference calculation for the
 * financial year that contains a statement date, and then supplies opening, closing, acquired,
 * disposed, revaluation-adjustment and indexation figures for RV, WDV and accumulated
 * depreciation. The static Create runs a chain of checks that share one isInvalid flag. It returns
 * either an InvalidCalculator, which answers zero for every figure, or a ValidCalculator.
 * ValidCalculator settles its acquired and disposed state and balances once, in its constructor.
 * Its properties are recomputed on every read from the close 1 and close 2 valuation values and
 * those balances, and its accumulated depreciation is always RV minus WDV.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Cysalix.Common.Util;
using log4net;
using MyData.Components.AssetDisposal;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Components.Financials;
using MyData.Components.ValuationPeriod;
using MyData.Core.CoreReporting.Data;
using static MyData.Components.ValuationPeriod.Data.ValuationPeriodDataSet;

namespace MyData.Core.CoreReporting.Calculator_Helpers
{
    /// <summary>
    /// Instances come only from Create, which picks one of the two private sealed subclasses below.
    /// Callers check IsValid to tell them apart.
    /// </summary>
    public abstract class ClosingDifferenceCalculator
    {
        /// <summary>
        /// Context captured at construction and never reassigned. The subclasses read valuationData
        /// for the close 1 and close 2 values.
        /// </summary>
        protected readonly IAssetCategoryMetadata assetCategory;
        protected readonly ValuationComponentDescriptor component;
        /// <summary>
        /// Both subclasses pass the statement date here, not the financial year start that Create
        /// computes.
        /// </summary>
        protected readonly DateTime startDate;
        protected readonly DataRow assetRow;
        protected readonly ValuationPeriod_DataRow valuationData;

        /// <summary>
        /// Derived in the constructor from assetCategory and assetRow.
        /// </summary>
        protected readonly string assetCategoryName;
        protected readonly int uniqueId;
        protected readonly string assetId;

        protected ClosingDifferenceCalculator(IAssetCategoryMetadata assetCategory, ValuationComponentDescriptor component, DateTime startDate, DataRow assetRow, ValuationPeriod_DataRow valuationData)
        {
            this.assetCategory = assetCategory;
            this.component = component;
            this.startDate = startDate;
            this.assetRow = assetRow;
            this.valuationData = valuationData;

            // assetCategory is dereferenced unconditionally, so it must not be null, even for an
            // InvalidCalculator.
            assetCategoryName = assetCategory.DataMetadata.TableName;
            // The null-row branch of Create builds an InvalidCalculator with a null row, so
            // uniqueId falls back to 0 and assetId to null instead of throwing.
            uniqueId = assetRow == null ? 0 : assetRow.GetPropertyValue<int>("uniqueID");
            assetId = assetRow == null ? null : assetRow.GetPropertyValue<string>("assetID");
        }

        #region calculation
        /// <summary>
        /// Receives debug messages that explain why an asset was ruled invalid.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(typeof(ClosingDifferenceCalculator));
        /// <summary>
        /// Sentinel that GetAcqDate returns when the acquisition column is empty. Create compares
        /// against it by equality.
        /// </summary>
        private static readonly DateTime InvalidAcqDate = DateTime.MinValue;


        /// <summary>
        /// Except for a null row, every check only sets isInvalid and does not return, so later
        /// checks still run and log their own reasons. The split check also reloads associations
        /// through splitMergeAssociationManager. The calculator type is chosen only at the end.
        /// </summary>
        public static ClosingDifferenceCalculator Create(IAssetCategoryMetadata assetCategory, ValuationComponentDescriptor component, DateTime statementDate,
            DataRow assetRow, IAssetDisposalManager disposalManager, ValuationPeriod_DataRow valuationData, DataRow[] archiveRows, ValuationBalanceFactory valuationBalanceFactory, ISplitMergeAssociationManager splitMergeAssociationManager, double indexationPercentage)
        {
            var isCurrentFinancialYear = false;
            var isInvalid = false;
            // When the statement date falls in the current financial year, both the close-value
            // block guarded by this flag and the split-parent check are skipped.
            var year = FinancialYearHelper.Instance.GetFinancialYear(statementDate);
            isCurrentFinancialYear = year == FinancialYearHelper.Instance.CurrentFinancialYear;
            // Every later step reads the row, so a missing row ends the checks at once.
            if (assetRow == null)
            {
                var logMessage = string.Format("asset row is null");
                logger.Debug(logMessage);
                isInvalid = true;
                return new InvalidCalculator(assetCategory, component, statementDate, assetRow, valuationData);
            }
            // A null row returns an invalid calculator above, so the row is present from here on.
            var uniqueId = assetRow.GetPropertyValue<int>("uniqueID");
            // These are the inclusive bounds of the statement date's financial year, and every
            // IsBetween call below uses them.
            var startDate = FinancialYearHelper.Instance.GetFinancialYearStartDate(statementDate);
            var endDate = FinancialYearHelper.Instance.GetFinancialYearEndDate(statementDate);

            // Get acq date for the arhive year (not for the new asset calculation 2009 corresponds to FY 2008-09)
            var acquisitionDate = GetAcqDate(assetRow, component);
            // A missing date marks the asset invalid but does not stop the checks. Because
            // MinValue lies before startDate, the later acquired-in-year test also treats such an
            // asset as not acquired in the year.
            if (acquisitionDate == InvalidAcqDate)
            {
                var logMessage =
                    string.Format(
                        "'{0}' asset, with unique id '{1}' does not have acquisition date for '{2}' component.",
                        assetCategory.DataMetadata.TableName, uniqueId, component.ComponentName);
                logger.Debug(logMessage);
                isInvalid = true;
            }

            // A null result means the asset has no disposal record.
            var disposedAsset = disposalManager.GetDisposedAssetRecord(assetCategory.Identifier, uniqueId);
            var isDisposedBetweenC1andC2 = false;
            // A disposal inside the year counts as between close 1 and close 2 only when the
            // helper says it was not disposed after close 1.
            if (disposedAsset != null && disposedAsset.DisposalDate.IsBetween(startDate, endDate, true, true))
            {
                isDisposedBetweenC1andC2 = !AssetDataRowHelper.IsDisposedAfterClose1(assetRow, assetCategory, year, disposalManager);
            }
            // An asset disposed before the year starts, or disposed between the two closes, is
            // excluded. For example, with the year starting on startDate, a disposal one day
            // earlier marks it invalid.
            if ((disposedAsset != null && disposedAsset.DisposalDate < startDate) || isDisposedBetweenC1andC2)
            {
                isInvalid = true;
            }
            // An asset acquired after the year ends has no place in this year's figures.
            if (acquisitionDate > endDate)
            {
                isInvalid = true;
            }

            #region Close 1 and Close 2 Missing in valuation data


            // Built from the row's asset ID and the category display name for use in the exception
            // below.
            string exceptionMsg = string.Format("Missing close 1 or close 2 values for asset ID [{0}] in Component - [{1}] of Category - [{2}].",
                AssetDataRowHelper.GetAssetID(assetRow), component.Description, assetCategory.UIMetadata.DisplayName);

            if (!isInvalid && !isCurrentFinancialYear)
            {
                if (isDisposedBetweenC1andC2)
                {
                    // disposed; should not be valid
                    // missing in valuation data; throw exception
                    if (valuationData != null && !valuationData.IsValidClose1() && !valuationData.IsValidClose2())
                    {
                        throw new Exception(exceptionMsg);
                    }
                }
            }
            // At least one valid close value is enough to pass. Otherwise, an asset that was not
            // acquired in the year is invalidated only if it has a disposal record not flagged
            // DisposedBetweenC1andC2. An asset with no disposal record stays valid, and its
            // opening and closing figures then read as 0.
            if (valuationData != null && (valuationData.IsValidClose1() || valuationData.IsValidClose2()))
            {
                // PASS - continue
            }
            else
            {
                // not acquired in the year, disposed outside close 1 and close 2
                if (!acquisitionDate.IsBetween(startDate, endDate, true, true))
                {
                    if (disposedAsset != null && !disposedAsset.DisposedBetweenC1andC2)
                    {
                        {

                            var logMessage =
                            string.Format(
                                "'{0}' asset, with unique id '{1}' does not have close 1 and close 2 values ",
                                assetCategory.DataMetadata.TableName, uniqueId);
                            logger.Debug(logMessage);
                            isInvalid = true;
                        }
                    }
                }
            }
            #endregion

            #region Special Handling to ignore split parents
            // Split handling applies only to assets that are still valid and lie outside the
            // current financial year.
            if (!isInvalid && !isCurrentFinancialYear)
            {
                // if a asset with unique id is a SPLIT OUT; we should not consider the data
                splitMergeAssociationManager.LoadAndRefreshAssetAssociationsForAsset(assetCategory.Identifier,
                    uniqueId, null);
                // The acquisition type comes from the column named by the component and feeds the
                // split test. Associations are refreshed just before so that this test reads
                // current data.
                var acquisitionType = assetRow.GetPropertyValue<string>(component.AcqusitionType);
                var isAddedDueToSplit = splitMergeAssociationManager.IsAddedDueToSplit(
                    assetCategory.Identifier, uniqueId, null, acquisitionType);
                if (isAddedDueToSplit)
                {
                    var parentAssets = splitMergeAssociationManager.LoadParentAssets(assetCategory.Identifier,
                        uniqueId);
                    // Only AssetSplit parents are kept, each mapped to its disposal record, which
                    // is looked up by the parent's category name and unique id and is null when
                    // that parent was never disposed. The query is lazy and is evaluated by Any
                    // below.
                    var splitParentAssets = from association in parentAssets.Cast<AssetAssociationDataSet.SubAssetsRow>()
                                            where association.type == (int)AssociationType.AssetSplit
                                            select disposalManager.GetDisposedAssetRecord(association.parentName,
                                                                                          association.parentUniqueID);
                    // Any() stops at the first parent disposed after endDate or never disposed.
                    // A parent without a disposal record counts as still live.
                    var stillLive = splitParentAssets.Any(disposedParentAsset => disposedParentAsset == null || disposedParentAsset.DisposalDate > endDate);
                    // A split child is ignored while any split parent is still live at year end.
                    // For example, if every split parent was disposed on or before endDate, the
                    // child stays valid, but a parent with no disposal record makes it invalid.
                    if (stillLive)
                    {
                        // The placeholders are numbered out of order: the table name fills {0} and
                        // the unique id fills {1}.
                        var logMessage = string.Format("Asset with unique id: [{1}] is a result of split operation for '{2}' component in asset category: {0}; So ignoring the asset.",
                            assetCategory.DataMetadata.TableName, uniqueId, component.ComponentName);
                        logger.Debug(logMessage);
                        isInvalid = true;
                    }
                }
            }
            #endregion

            ClosingDifferenceCalculator closingDifferenceCalculator;
            // ValidCalculator also receives endDate, which it uses to derive the same financial
            // year as here.
            if (isInvalid)
            {
                closingDifferenceCalculator = new InvalidCalculator(assetCategory, component, statementDate, assetRow,
                    valuationData);
            }
            else
            {
                closingDifferenceCalculator = new ValidCalculator(assetCategory, component, endDate, statementDate,
                    assetRow, disposalManager, archiveRows, valuationData, valuationBalanceFactory, indexationPercentage);
            }
            return closingDifferenceCalculator;
        }

        /// <summary>
        /// Reads the column named by component.AcqusitionDate. A null or DBNull value yields
        /// InvalidAcqDate, while any other value is cast directly, so a non-DateTime value throws
        /// InvalidCastException.
        /// </summary>
        private static DateTime GetAcqDate(DataRow assetRow, ValuationComponentDescriptor component)
        {
            // this is not done for new asset 
            if (assetRow[component.AcqusitionDate] == null || assetRow[component.AcqusitionDate] == DBNull.Value)
            {
                // just in case
                // should not come here
                return InvalidAcqDate;
            }
            return (DateTime)assetRow[component.AcqusitionDate];
        }

        /// <summary>
        /// Replacement value (RV) figures. The two subclasses define how each is obtained.
        /// </summary>
        public abstract double OpeningRV { get; }
        public abstract double ClosingRV { get; }
        public abstract double AcquiredRV { get; }
        public abstract double DisposedRV { get; }
        public abstract double RevalAdjustmentRV { get; }
        public abstract double IndexationValueRV { get; }

        /// <summary>
        /// Written-down value (WDV) figures, parallel to the RV set.
        /// </summary>
        public abstract double OpeningWDV { get; }
        public abstract double ClosingWDV { get; }
        public abstract double AcquiredWDV { get; }
        public abstract double DisposedWDV { get; }
        public abstract double RevalAdjustmentWDV { get; }
        public abstract double IndexationValueWDV { get; }


        /// <summary>
        /// Accumulated depreciation figures. In ValidCalculator each one is the matching RV figure
        /// minus the matching WDV figure.
        /// </summary>
        public abstract double OpeningAccDep { get; }
        public abstract double ClosingAccDep { get; }
        public abstract double AcquiredAccDep { get; }
        public abstract double DisposedAccDep { get; }
        public abstract double RevalAdjustmentAccDep { get; }
        public abstract double IndexationValueAccDep { get; }

        /// <summary>
        /// False only for InvalidCalculator. Read it before trusting any figure.
        /// </summary>
        public abstract bool IsValid { get; }

        public abstract bool IsDisposed { get; }
        public abstract bool IsAcquired { get; }

        /// <summary>
        /// Stands in for assets excluded by Create. Every figure reads 0.0 and logs its own name at
        /// debug level, so reads of an excluded asset can be traced, and all three flags are false.
        /// </summary>
        private sealed class InvalidCalculator : ClosingDifferenceCalculator
        {
            public InvalidCalculator(IAssetCategoryMetadata assetCategory, ValuationComponentDescriptor component, DateTime statementDate,
            DataRow assetRow, ValuationPeriod_DataRow valuationData) : base(assetCategory, component, statementDate, assetRow, valuationData)
            { }
            #region log invalid usage
            private static readonly ILog logger = LogManager.GetLogger(typeof(InvalidCalculator));
            /// <summary>
            /// Writes the name of the property that was read to this class's own logger.
            /// </summary>
            private static void logInvalidUsage(string function)
            {
                var logMessage = string.Format("{0}: Called in InvalidCalculator.", function);
                logger.Debug(logMessage);
            }
            #endregion

            public override double OpeningRV
            {
                get
                {
                    logInvalidUsage("OpeningRV");
                    return 0.0;
                }
            }
            public override double ClosingRV
            {
                get
                {
                    logInvalidUsage("ClosingRV");
                    return 0.0;
                }
            }
            public override double AcquiredRV
            {
                get
                {
                    logInvalidUsage("AcquiredRV");
                    return 0.0;
                }
            }
            public override double DisposedRV
            {
                get
                {
                    logInvalidUsage("DisposedRV");
                    return 0.0;
                }
            }
            public override double RevalAdjustmentRV
            {
                get
                {
                    logInvalidUsage("RevalAdjustmentRV");
                    return 0.0;
                }
            }
            public override double IndexationValueRV
            {
                get
                {
                    logInvalidUsage("IndexationValueRV");
                    return 0.0;
                }
            }
            public override double OpeningWDV
            {
                get
                {
                    logInvalidUsage("OpeningWDV");
                    return 0.0;
                }
            }
            public override double ClosingWDV
            {
                get
                {
                    logInvalidUsage("ClosingWDV");
                    return 0.0;
                }
            }
            public override double AcquiredWDV
            {
                get
                {
                    logInvalidUsage("AcquiredWDV");
                    return 0.0;
                }
            }
            public override double DisposedWDV
            {
                get
                {
                    logInvalidUsage("DisposedWDV");
                    return 0.0;
                }
            }
            public override double RevalAdjustmentWDV
            {
                get
                {
                    logInvalidUsage("RevalAdjustmentWDV");
                    return 0.0;
                }
            }
            public override double IndexationValueWDV
            {
                get
                {
                    logInvalidUsage("IndexationValueWDV");
                    return 0.0;
                }
            }
            public override double OpeningAccDep
            {
                get
                {
                    logInvalidUsage("OpeningAccDep");
                    return 0.0;
                }
            }
            public override double ClosingAccDep
            {
                get
                {
                    logInvalidUsage("ClosingAccDep");
                    return 0.0;
                }
            }
            public override double AcquiredAccDep
            {
                get
                {
                    logInvalidUsage("AcquiredAccDep");
                    return 0.0;
                }
            }
            public override double DisposedAccDep
            {
                get
                {
                    logInvalidUsage("DisposedAccDep");
                    return 0.0;
                }
            }
            public override double RevalAdjustmentAccDep
            {
                get
                {
                    logInvalidUsage("RevalAdjustmentAccDep");
                    return 0.0;
                }
            }
            public override double IndexationValueAccDep
            {
                get
                {
                    logInvalidUsage("IndexationValueAccDep");
                    return 0.0;
                }
            }

            public override bool IsValid
            {
                get { return false; }
            }

            public override bool IsDisposed
            {
                get { return false; }
            }

            public override bool IsAcquired
            {
                get { return false; }
            }
        }

        /// <summary>
        /// Figures for an included asset. The flags and balances are fixed in the constructor,
        /// while the close values are read from valuationData on each access.
        /// </summary>
        private sealed class ValidCalculator : ClosingDifferenceCalculator
        {
            /// <summary>
            /// Growth multiplier built from a percentage. For example, 3 becomes 1.03.
            /// </summary>
            private readonly double _indexationPercentageValue;
            /// <summary>
            /// These stay null unless the matching flag is set. Each property that reads them
            /// checks IsAcquired or IsDisposed first.
            /// </summary>
            private readonly IValuationBalance _acquiredBalance;
            private readonly IValuationBalance _disposedBalance;
            private readonly bool _isAcquired;
            private readonly bool _isDisposed;

            public ValidCalculator(IAssetCategoryMetadata assetCategory, ValuationComponentDescriptor component, DateTime endDate, DateTime statementDate, DataRow assetRow,
                IAssetDisposalManager disposalManager,
                IEnumerable<DataRow> archiveRows, ValuationPeriod_DataRow valuationData, ValuationBalanceFactory valuationBalanceFactory, double indexationPercentage
                ) : base(assetCategory, component, statementDate, assetRow, valuationData)
            {
                // endDate is the end of the statement date's financial year, so this year matches
                // the one Create used.
                var year = FinancialYearHelper.Instance.GetFinancialYear(endDate);
                // Both flags come from the helpers, so an asset can be acquired, disposed, both or
                // neither in the year.
                if (AssetDataRowHelper.IsAcquiredAfterClose1(assetRow, assetCategory, component, year, valuationData, disposalManager))
                {
                    _isAcquired = true;
                }
                if (AssetDataRowHelper.IsDisposedAfterClose1(assetRow, assetCategory, year, disposalManager))
                {
                    _isDisposed = true;
                }

                if (_isAcquired)
                {
                    // Only the first archive row is used. Its acquisition date is cast directly,
                    // so that column must hold a DateTime.
                    var archiveassetrow = archiveRows.FirstOrDefault();
                    if (archiveassetrow != null)
                    {
                        var acqdate = (DateTime)archiveassetrow[component.AcqusitionDate];
                        _acquiredBalance = valuationBalanceFactory.CreateValuationBalance(archiveassetrow, component, assetCategory, acqdate);
                    }
                    else
                    {
                        var logMessage = string.Format("The acquired asset [ ID - {0} in Component - {1} and Category - {2} ] is missing the creation archive", AssetDataRowHelper.GetAssetID(assetRow), component.Description, assetCategory.UIMetadata.DisplayName);
                        // An acquired asset needs its creation archive to build the acquired
                        // balance, so construction fails without one.
                        throw new Exception(logMessage);
                    }
                }

                if (_isDisposed)
                {
                    // IsDisposedAfterClose1 returned true for this asset, and disposedAsset is
                    // dereferenced on the next line, which relies on a disposal record existing.
                    // The balance is built from the current row at the disposal date.
                    var disposedAsset = disposalManager.GetDisposedAssetRecord(assetCategory.Identifier, uniqueId);
                    _disposedBalance = valuationBalanceFactory.CreateValuationBalance(assetRow, component, assetCategory, disposedAsset.DisposalDate);
                }

                _indexationPercentageValue = 1 + (indexationPercentage / 100);
            }

            public override double OpeningRV
            {
                get
                {
                    // When close 1 is missing, 0 is returned.
                    if (
                        valuationData == null || !valuationData.IsValidClose1()
                        )
                    {
                        return 0.0;
                    }
                    return valuationData.close1RV;

                }
            }

            /// <summary>
            /// A disposed asset leaves before close 2, so its closing figure is 0 even when close 2
            /// is present.
            /// </summary>
            public override double ClosingRV
            {
                get
                {
                    if (IsDisposed || valuationData == null || !valuationData.IsValidClose2()
                        )
                    {
                        return 0.0;
                    }
                    return valuationData.close2RV;
                }
            }

            public override double AcquiredRV
            {
                get
                {
                    if (!IsAcquired)
                    {
                        return 0.0;
                    }
                    return _acquiredBalance.RV;
                }
            }

            public override double DisposedRV
            {
                get
                {
                    if (!IsDisposed)
                    {
                        return 0.0;
                    }
                    return _disposedBalance.RV;
                }
            }

            /// <summary>
            /// The adjustment is the end value with indexation removed, minus the start value.
            /// Example: closing 1030, opening 900 and 3% give 1030 / 1.03 − 900 = 100. A disposed
            /// asset uses DisposedRV with no indexation, so 950 − 900 = 50. An acquired asset
            /// subtracts AcquiredRV instead of OpeningRV.
            /// </summary>
            public override double RevalAdjustmentRV
            {
                get
                {
                    var closeRVEnd = ClosingRV;
                    var pctVal = _indexationPercentageValue;
                    if (_isDisposed)
                    {
                        closeRVEnd = DisposedRV;
                        pctVal = 1;
                    }

                    double value;
                    if (!IsAcquired)
                    {
                        value = closeRVEnd / pctVal - OpeningRV;
                    }
                    else
                    {
                        value = closeRVEnd / pctVal - AcquiredRV;
                    }
                    return value;

                }
            }

            /// <summary>
            /// The change over the year minus the revaluation part. Because the start value cancels
            /// out, this equals ClosingRV × (1 − 1 / multiplier). With the figures above, 1030 −
            /// 900 − 100 = 30. A disposed asset has no indexation.
            /// </summary>
            public override double IndexationValueRV
            {
                get
                {
                    if (IsDisposed)
                    {
                        return 0.0;
                    }
                    var openBalance = OpeningRV;
                    if (IsAcquired)
                    {
                        openBalance = AcquiredRV;
                    }
                    var pct = ClosingRV - openBalance;

                    var idxVal = pct - RevalAdjustmentRV;
                    return idxVal;
                }
            }

            /// <summary>
            /// Reads the same close 1 record as OpeningRV, so the RV and WDV start values always
            /// come from one source.
            /// </summary>
            public override double OpeningWDV
            {
                get
                {
                    // Same fallback as OpeningRV: an asset without close 1 reads as 0.
                    if (
                        valuationData == null || !valuationData.IsValidClose1()
                        )
                    {
                        return 0.0;
                    }

                    return valuationData.close1WDV;

                }
            }

            /// <summary>
            /// Zero for a disposed asset, matching ClosingRV, so ClosingAccDep is also 0 in that
            /// case.
            /// </summary>
            public override double ClosingWDV
            {
                get
                {
                    if (
                         IsDisposed || valuationData == null || !valuationData.IsValidClose2())
                    {
                        return 0.0;
                    }

                    double value = valuationData.close2WDV;

                    return value;
                }
            }

            public override double AcquiredWDV
            {
                get
                {
                    if (!IsAcquired)
                    {
                        return 0.0;
                    }
                    return _acquiredBalance.WDV;
                }
            }

            public override double DisposedWDV
            {
                get
                {
                    if (!IsDisposed)
                    {
                        return 0.0;
                    }
                    return _disposedBalance.WDV;
                }
            }

            /// <summary>
            /// Mirrors RevalAdjustmentRV using WDV figures and the same multiplier. It reads the
            /// _isDisposed field, which holds the same value as IsDisposed.
            /// </summary>
            public override double RevalAdjustmentWDV
            {
                get
                {
                    var closeWDVEnd = ClosingWDV;
                    var pctVal = _indexationPercentageValue;
                    if (_isDisposed)
                    {
                        closeWDVEnd = DisposedWDV;
                        pctVal = 1;
                    }
                    double value;
                    if (!IsAcquired)
                    {
                        value = closeWDVEnd / pctVal - OpeningWDV;
                    }
                    else
                    {
                        value = closeWDVEnd / pctVal - AcquiredWDV;
                    }
                    return value;
                }
            }

            /// <summary>
            /// Mirrors IndexationValueRV, so for a non-disposed asset it reduces to ClosingWDV × (1
            /// − 1 / multiplier).
            /// </summary>
            public override double IndexationValueWDV
            {
                get
                {
                    if (_isDisposed)
                    {
                        return 0;
                    }
                    var openBalance = OpeningWDV;
                    if (_isAcquired)
                    {
                        openBalance = AcquiredWDV;
                    }
                    var pct = ClosingWDV - openBalance;
                    var idxVal = pct - RevalAdjustmentWDV;
                    return idxVal;
                }
            }

            /// <summary>
            /// Accumulated depreciation is not stored. It is always derived as RV minus WDV, here
            /// at close 1.
            /// </summary>
            public override double OpeningAccDep
            {
                get
                {
                    double value = OpeningRV - OpeningWDV;

                    return value;
                }
            }

            public override double ClosingAccDep
            {
                get
                {
                    double value = ClosingRV - ClosingWDV;

                    return value;
                }
            }

            public override double AcquiredAccDep
            {
                get
                {
                    double value = AcquiredRV - AcquiredWDV;

                    return value;
                }
            }

            public override double DisposedAccDep
            {
                get
                {
                    double value = DisposedRV - DisposedWDV;

                    return value;
                }
            }

            public override double RevalAdjustmentAccDep
            {
                get
                {
                    // This is the difference of the two adjustments. For example, an RV adjustment
                    // of 100 and a WDV adjustment of 60 give 40.
                    double value = RevalAdjustmentRV - RevalAdjustmentWDV;

                    return value;
                }
            }

            public override double IndexationValueAccDep
            {
                get
                {
                    // Because both indexation figures are 0 for a disposed asset, this is 0 as
                    // well.
                    double value = IndexationValueRV - IndexationValueWDV;

                    return value;
                }
            }

            /// <summary>
            /// Being constructed at all means Create found no reason to exclude the asset.
            /// </summary>
            public override bool IsValid
            {
                get { return true; }
            }

            public override bool IsDisposed
            {
                get { return _isDisposed; }
            }

            public override bool IsAcquired
            {
                get { return _isAcquired; }
            }
        }
        #endregion
    }
}
