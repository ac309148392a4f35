/*
 * Builds, for one asset row and one valuation component, the figures of a period reconciliation:
 * opening, acquired, disposed, adjustment, impairment, depreciation and closing amounts for RV,
 * WDV and AccDep, plus residual value, WIP, CapEx and fair value. Create runs validity checks
 * first and logs each failed one at debug level. If any check failed it returns an
 * InvalidCalculator that reports zeros; otherwise it returns a
 * FinancialReconciliationSplitMergeCalculator for split/merge-related components, or else a
 * ValidCalculator. ValidCalculator does its work in its constructor: it classifies acquisition and
 * disposal, loads balances, depreciation, CapEx and adjustments into fields, and its getters then
 * read those fields and the valuation period row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Cysalix.Common.Util;
using Cysalix.DataExchange.Core;
using MyData.Components.AssetDisposal;
using MyData.Components.AssetImpair.DataModel;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Components.Component;
using MyData.Components.Financials;
using MyData.Components.Helpers;
using MyData.Components.Properties;
using MyData.Components.ValuationPeriod;
using MyData.Components.ValuationPeriod.Data;
using MyData.Core.CoreReporting.Calculator_Helpers.DepreciationExpense;
using MyData.Core.CoreReporting.Calculator_Helpers.Interfaces;
using MyData.Core.CoreReporting.Calculator_Helpers.Split_Merge;
using MyData.Core.CoreReporting.Calculator_Helpers.ValuationPath;
using MyData.Metadata;

namespace MyData.Core.CoreReporting.Calculator_Helpers
{
    /// <summary>
    /// Base type for every calculator in this file. It holds the identifying inputs shared by all
    /// subclasses and the static checks used by Create. Subclasses supply each reported figure
    /// through the abstract properties below. Callers are expected to obtain instances through
    /// Create rather than through the subclass constructors.
    /// </summary>
    public abstract class FinancialReconciliationCalculator : ICalculator
    {
        /// <summary>
        /// Shared by Create's validity checks. Each rejected asset is logged only at debug level,
        /// and the caller sees no exception for those cases, only an InvalidCalculator.
        /// </summary>
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(typeof(FinancialReconciliationCalculator));
        protected readonly IAssetCategoryMetadata assetCategory;
        protected readonly ValuationComponentDescriptor component;
        protected readonly DateTime startDate;
        /// <summary>
        /// Create passes the statement date as this value, so it marks the end of the reconciled
        /// period for all calculators built there.
        /// </summary>
        public readonly DateTime endDate;
        protected readonly DataRow assetRow;
        /// <summary>
        /// Copied from the category's DataMetadata.TableName. The same value appears in Create's
        /// log messages, so log lines and getter warnings name the category the same way.
        /// </summary>
        protected readonly string assetCategoryName;
        /// <summary>
        /// Read from the row's "uniqueID" column in the constructor. Disposal, split/merge and
        /// impairment lookups use this value, while error messages mostly use assetId.
        /// </summary>
        protected readonly int uniqueId;
        protected readonly string assetId;


        /// <summary>
        /// Sentinel that GetAcqDate returns when the row has no acquisition date. GetAcqDate can
        /// also return DateTime.MinValue directly for a split child with no archived history, and
        /// Create treats that as missing too, because the two values are equal.
        /// </summary>
        private static readonly DateTime InvalidAcqDate = DateTime.MinValue;

        /// <summary>
        /// In ValidCalculator each AccDep figure for Opening, Closing1, Closing2, Acquired and
        /// Disposed is the matching RV minus the matching WDV. The Adjustment and Impairments
        /// figures are instead computed as separate amounts.
        /// </summary>
        public abstract double OpeningRV { get; }
        public abstract double Closing1RV { get; }
        public abstract double Closing2RV { get; }
        public abstract double AcquiredRV { get; }
        public abstract double DisposedRV { get; }
        public abstract double AdjustmentRV { get; }
        public abstract double OpeningWDV { get; }
        public abstract double Closing1WDV { get; }
        public abstract double Closing2WDV { get; }
        public abstract double AcquiredWDV { get; }
        public abstract double DisposedWDV { get; }
        public abstract double AdjustmentWDV { get; }
        public abstract double ImpairmentsWDV { get; }
        public abstract double OpeningAccDep { get; }
        public abstract double Closing1AccDep { get; }
        public abstract double Closing2AccDep { get; }
        public abstract double AcquiredAccDep { get; }
        public abstract double DisposedAccDep { get; }
        public abstract double AdjustmentAccDep { get; }
        public abstract double ImpairmentsAccDep { get; }
        public abstract double DepreciationExp { get; }
        /// <summary>
        /// Monthly split of the depreciation expense. InvalidCalculator returns a new empty
        /// dictionary. ValidCalculator returns whatever the depreciation expense calculator
        /// produced, which stays null when no factory or no calculator was supplied.
        /// </summary>
        public abstract Dictionary<DepreciationExpenseCalculator.FinancialYearMonths, double> AllMonthDepreciationExp { get; }
        public abstract double OpeningResidualValue { get; }
        public abstract double ClosingResidualValue { get; }
        public abstract double WIP { get; }
        public abstract double CapEx { get; }
        public abstract double FairValue { get; }

        public abstract bool IsValid { get; }
        public abstract bool IsDisposed { get; }
        public abstract bool IsAcquired { get; }
        public abstract AssetState AssetState { get; }

        /// <summary>
        /// Needs assetCategory and its DataMetadata to be non-null, because the table name is read
        /// here. The row must carry "uniqueID" and "assetID" columns. Every subclass passes through
        /// this constructor, including the decorator, which copies these values from the calculator
        /// it wraps.
        /// </summary>
        protected FinancialReconciliationCalculator(IAssetCategoryMetadata assetCategory, ValuationComponentDescriptor component, DateTime startDate, DateTime endDate, DataRow assetRow)
        {
            this.assetCategory = assetCategory;
            this.component = component;
            this.startDate = startDate;
            this.endDate = endDate;
            this.assetRow = assetRow;
            this.assetCategoryName = this.assetCategory.DataMetadata.TableName;
            uniqueId = assetRow.GetPropertyValue<int>("uniqueID");
            assetId = assetRow.GetPropertyValue<string>("assetID");
        }

        /// <summary>
        /// Checks do not stop at the first failure. Each check that fails logs its own message and
        /// sets isInvalid, so one call can log several reasons. ValidateAssetData and
        /// CheckDisposedData are the exceptions: they throw instead of flagging, and they run even
        /// after an earlier check has already marked the asset invalid.
        /// </summary>
        public static FinancialReconciliationCalculator Create(IAssetCategoryMetadata assetCategory, ValuationComponentDescriptor component, DateTime startDate, DateTime statementDate, DataRow assetRow, IAssetDisposalManager disposalManager, ValuationPeriodDataSet.ValuationPeriod_DataRow valuationPeriodData, DataRow[] archivesRows, ValuationBalanceFactory valuationBalanceFactory, ISplitMergeAssociationManager splitMergeAssociationManager, DataRow[] treatmentRows, IImpairmentRecord[] impairments, DataRow[] splitMergeArchives, IDepreciationExpenseCalculatorFactory expenseCalculatorFactory)
        {
            // Read locally because no instance exists yet to hold the uniqueId field.
            int uniqueId = assetRow.GetPropertyValue<int>("uniqueID");
            string acqType = assetRow.GetPropertyValue<string>(component.AcqusitionType);
            // For an asset created by a split, GetAcqDate may return the parent's disposal date
            // instead of the row's own date. The comparisons below therefore use the effective
            // acquisition date.
            var acqDate = GetAcqDate(assetRow, component, splitMergeAssociationManager, disposalManager, assetCategory, archivesRows, valuationPeriodData, splitMergeArchives, acqType);
            var isInvalid = false;
            // A missing acquisition date on the component column, or a split child that GetAcqDate
            // cannot date, ends up here.
            if (acqDate == InvalidAcqDate)
            {
                var error = $"'{assetCategory.DataMetadata.TableName}' asset, with unique id '{uniqueId}' does not have acquisition date for '{component.ComponentName}' component.";
                logger.Debug(error);
                isInvalid = true;
            }
            else if (acqDate > statementDate)
            {
                var error = $"'{assetCategory.DataMetadata.TableName}' asset, with unique id '{uniqueId}' is acquired later than statement: '{statementDate}'.";
                logger.Debug(error);
                isInvalid = true;
            }
            // A null record means the asset has no disposal, and the disposal-date checks below
            // are then skipped.
            var disposedAsset = disposalManager.GetDisposedAssetRecord(assetCategory.Identifier, uniqueId);
            // Only disposals strictly before startDate reject the asset. An asset disposed on the
            // start date itself stays valid and shows up as disposed within the period.
            if (disposedAsset != null && disposedAsset.DisposalDate < startDate)
            {
                var error = $"'{assetCategory.DataMetadata.TableName}' asset, with unique id '{uniqueId}' is disposed prior to start date: '{startDate}'.";
                logger.Debug(error);
                isInvalid = true;
            }
            // AssetDataRowHelper decides whether this asset should carry an opening balance. The
            // asset is rejected only when that balance is required and no valuation period row was
            // supplied.
            if (AssetDataRowHelper.RequireOpeningBalance(assetRow, assetCategory, component, statementDate, disposalManager) && valuationPeriodData == null)
            {
                var error = $"'{assetCategory.DataMetadata.TableName}' asset, with unique id '{uniqueId}' has no Opening Balance";
                logger.Debug(error);
                isInvalid = true;
            }

            // Data asset data
            ValidateAssetData(assetRow, assetCategory.DataMetadata, component);
            // Runs only for disposed assets. It throws when the disposal falls in the statement's
            // financial year but is dated before the asset's acquisition or valuation date.
            if (disposedAsset != null)
                CheckDisposedData(assetRow, assetCategory.DataMetadata, component, disposedAsset, statementDate);

            //Check Impairment records
            if (impairments != null && impairments.Any())
            {
                // The impairment array is expected to hold only this asset's records. A single
                // record belonging to another uniqueId marks the asset invalid.
                if (impairments.Any(i => i.AssetUniqueID != uniqueId))
                {
                    var error = $"Asset with unique id {uniqueId} is has other assets impairments";
                    logger.Debug(error);
                    isInvalid = true;
                }

                // This is a deferred query; it is evaluated by the foreach below. Each impairment
                // record that has at least one data line for a different component yields one log
                // line and sets the invalid flag.
                var impairmentsWithOtherCommonents = impairments.Where(impairmentRecord =>
                    impairmentRecord.AssociatedImpairmentData != null &&
                    impairmentRecord.AssociatedImpairmentData.Any(d => d.ComponentName != component.ComponentName));

                foreach (var error in impairmentsWithOtherCommonents.Select(impairmentRecord => $"Asset with unique id {uniqueId} and with component {component.ComponentName} has other component impairments"))
                {
                    logger.Debug(error);
                    isInvalid = true;
                }
            }

            // The statement date becomes endDate on the invalid calculator, so it still reports
            // the same period bounds as a valid one.
            if (isInvalid)
                return new InvalidCalculator(assetCategory, component, startDate, statementDate, assetRow);

            // Reached only when every check passed. The result chooses between the split/merge
            // subclass and the plain calculator, which receive the same arguments.
            bool isSplitMergeRelated = IsSplitMergeRelatedComponent(assetRow, component, assetCategory.Identifier, AssetDataRowHelper.GetUniqueID(assetRow), valuationPeriodData, splitMergeAssociationManager, archivesRows, splitMergeArchives, statementDate, disposalManager);
            return isSplitMergeRelated ? new FinancialReconciliationSplitMergeCalculator(assetCategory, component, startDate, statementDate, assetRow, disposalManager, valuationPeriodData, archivesRows, valuationBalanceFactory, splitMergeAssociationManager, treatmentRows, impairments, splitMergeArchives, expenseCalculatorFactory) : new ValidCalculator(assetCategory, component, startDate, statementDate, assetRow, disposalManager, valuationPeriodData, archivesRows, valuationBalanceFactory, splitMergeAssociationManager, treatmentRows, impairments, splitMergeArchives, expenseCalculatorFactory);
        }

       
        /// <summary>
        /// Decorator that forwards every figure to the wrapped calculator unchanged. A few getters
        /// first log a debug message when the figure is read in a state where it does not apply,
        /// such as an opening balance for an asset acquired in the period. The base constructor
        /// copies the identifying fields from the wrapped instance, so log messages name the same
        /// asset.
        /// </summary>
        private sealed class CheckedInappropriateCalculator : FinancialReconciliationCalculator
        {
            private static readonly log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(InvalidCalculator));
            private readonly FinancialReconciliationCalculator calculator;
            private double _fairValue;

            public CheckedInappropriateCalculator(FinancialReconciliationCalculator calculator)
                : base(calculator.assetCategory, calculator.component, calculator.startDate, calculator.endDate, calculator.assetRow)
            {
                this.calculator = calculator;
            }

            public override double OpeningRV
            {
                get
                {
                    // IsAcquired resolves to the wrapped calculator's value. The warning only
                    // logs; the returned figure is still whatever the wrapped calculator computes.
                    if (IsAcquired)
                    {
                        var error = $"OpeningRV: '{assetCategoryName}' asset, with unique id '{uniqueId}' does not have opening balance because it is acquired.";
                        _logger.Debug(error);
                    }
                    return calculator.OpeningRV;
                }
            }

            public override double Closing1RV { get { return calculator.Closing1RV; } }
            public override double Closing2RV { get { return calculator.Closing2RV; } }
            public override double AcquiredRV
            {
                get
                {
                    if (!IsAcquired)
                    {
                        var error = $"AcquiredRV: '{assetCategoryName}' asset, with unique id '{uniqueId}' is not acquired.";
                        _logger.Debug(error);
                    }
                    return calculator.AcquiredRV;
                }
            }
            public override double DisposedRV
            {
                get
                {
                    // Uses the wrapped calculator's IsDisposed, which in ValidCalculator is false
                    // for disposals caused by split/merge. Those cases log here even though
                    // DisposedRV may be non-zero.
                    if (!IsDisposed)
                    {
                        var error = $"DisposedRV: '{assetCategoryName}' asset, with unique id '{uniqueId}' is not disposed.";
                        _logger.Debug(error);
                    }
                    return calculator.DisposedRV;
                }
            }
            public override double AdjustmentRV { get { return calculator.AdjustmentRV; } }
            public override double OpeningWDV
            {
                get
                {
                    if (IsAcquired)
                    {
                        var error = $"OpeningWDV: '{assetCategoryName}' asset, with unique id '{uniqueId}' does not have opening balance because it is acquired.";
                        _logger.Debug(error);
                    }

                    return calculator.OpeningWDV;
                }
            }
            public override double Closing1WDV { get { return calculator.Closing1WDV; } }
            public override double Closing2WDV { get { return calculator.Closing2WDV; } }
            public override double AcquiredWDV { get { return calculator.AcquiredWDV; } }

            public override double DisposedWDV
            {
                get
                {
                    return calculator.DisposedWDV;
                }
            }
            public override double AdjustmentWDV { get { return calculator.AdjustmentWDV; } }
            public override double ImpairmentsWDV { get { return calculator.ImpairmentsWDV; } }
            public override double OpeningAccDep { get { return calculator.OpeningAccDep; } }
            public override double Closing1AccDep { get { return calculator.Closing1AccDep; } }
            public override double Closing2AccDep { get { return calculator.Closing2AccDep; } }
            public override double AcquiredAccDep
            {
                get
                {
                    if (!IsAcquired)
                    {
                        var error = $"AcquiredAccDep: '{assetCategoryName}' asset, with unique id '{uniqueId}' is not acquired.";
                        _logger.Debug(error);
                    }
                    return calculator.AcquiredAccDep;
                }
            }
            public override double DisposedAccDep
            {
                get
                {
                    if (!IsDisposed)
                    {
                        var error = $"DisposedAccDep: '{assetCategoryName}' asset, with unique id '{uniqueId}' is not disposed.";
                        _logger.Debug(error);
                    }
                    return calculator.DisposedAccDep;
                }
            }
            public override double AdjustmentAccDep { get { return calculator.AdjustmentAccDep; } }
            public override double ImpairmentsAccDep { get { return calculator.ImpairmentsAccDep; } }
            public override AssetState AssetState
            {
                get { return calculator.AssetState; }
            }

            public override Dictionary<DepreciationExpenseCalculator.FinancialYearMonths, double> AllMonthDepreciationExp
            {
                get { return calculator.AllMonthDepreciationExp; }
            }
            public override double OpeningResidualValue
            {
                get { return calculator.OpeningResidualValue; }
            }
            public override double ClosingResidualValue
            {
                get { return calculator.ClosingResidualValue; }
            }
            public override double DepreciationExp
            {
                get
                {
                    return calculator.DepreciationExp;
                }
            }
            public override double WIP
            {
                get { return calculator.WIP; }
            }
            public override double CapEx
            {
                get { return calculator.CapEx; }
            }
            public override double FairValue
            {
                get
                {
                    return calculator.FairValue;
                }
            }
            public override bool IsValid
            {
                get { return calculator.IsValid; }
            }
            public override bool IsDisposed
            {
                get { return calculator.IsDisposed; }
            }
            public override bool IsAcquired
            {
                get { return calculator.IsAcquired; }
            }
        }

        /// <summary>
        /// Returned by Create for any asset that failed a check. Every numeric figure is zero, and
        /// each read logs the property name at debug level so stray use can be traced. AssetState
        /// is Invalid and all three flags are false; those reads do not log.
        /// </summary>
        private sealed class InvalidCalculator : FinancialReconciliationCalculator
        {
            static readonly log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(InvalidCalculator));

            public InvalidCalculator(IAssetCategoryMetadata assetCategory, ValuationComponentDescriptor component, DateTime startDate, DateTime endDate, DataRow assetRow) : base(assetCategory, component, startDate, endDate, assetRow)
            {
            }

            /// <summary>
            /// Takes the property name as a literal string, so a renamed property keeps its old
            /// name in the log unless the string is updated as well.
            /// </summary>
            private static void logInvalidUsage(string function)
            {
                _logger.Debug($"{function}: Called in InvalidCalculator.");
            }

            public override double OpeningRV
            {
                get
                {
                    logInvalidUsage("OpeningRV");
                    return 0;
                }
            }

            public override double Closing1RV
            {
                get
                {
                    logInvalidUsage("Closing1RV");
                    return 0;
                }
            }

            public override double Closing2RV
            {
                get
                {
                    logInvalidUsage("Closing2RV");
                    return 0;
                }
            }

            public override double AcquiredRV
            {
                get
                {
                    logInvalidUsage("AcquiredRV");
                    return 0;
                }
            }

            public override double DisposedRV
            {
                get
                {
                    logInvalidUsage("DisposedRV");
                    return 0;
                }
            }

            public override double AdjustmentRV
            {
                get
                {
                    logInvalidUsage("AdjustmentRV");
                    return 0;
                }
            }

            public override double OpeningWDV
            {
                get
                {
                    logInvalidUsage("OpeningWDV");
                    return 0;
                }
            }

            public override double Closing1WDV
            {
                get
                {
                    logInvalidUsage("Closing1WDV");
                    return 0;
                }
            }

            public override double Closing2WDV
            {
                get
                {
                    logInvalidUsage("Closing2WDV");
                    return 0;
                }
            }

            public override double AcquiredWDV
            {
                get
                {
                    logInvalidUsage("AcquiredWDV");
                    return 0;
                }
            }

            public override double DisposedWDV
            {
                get
                {
                    logInvalidUsage("DisposedWDV");
                    return 0;
                }
            }

            public override double AdjustmentWDV
            {
                get
                {
                    logInvalidUsage("AdjustmentWDV");
                    return 0;
                }
            }

            public override double ImpairmentsWDV
            {
                get
                {
                    logInvalidUsage("ImpairmentsWDV");
                    return 0;
                }
            }

            public override double OpeningAccDep
            {
                get
                {
                    logInvalidUsage("OpeningAccDep");
                    return 0;
                }
            }

            public override double Closing1AccDep
            {
                get
                {
                    logInvalidUsage("Closing1AccDep");
                    return 0;
                }
            }

            public override double Closing2AccDep
            {
                get
                {
                    logInvalidUsage("Closing2AccDep");
                    return 0;
                }
            }

            public override double AcquiredAccDep
            {
                get
                {
                    logInvalidUsage("AcquiredAccDep");
                    return 0;
                }
            }

            public override double DisposedAccDep
            {
                get
                {
                    logInvalidUsage("DisposedAccDep");
                    return 0;
                }
            }

            public override double AdjustmentAccDep
            {
                get
                {
                    logInvalidUsage("AdjustmentAccDep");
                    return 0;
                }
            }

            public override double ImpairmentsAccDep
            {
                get
                {
                    logInvalidUsage("ImpairmentsAccDep");
                    return 0;
                }
            }

            /// <summary>
            /// Lets consumers tell a rejected asset apart from a valid asset whose figures happen
            /// to be zero.
            /// </summary>
            public override AssetState AssetState
            {
                get { return AssetState.Invalid; }
            }

            public override Dictionary<DepreciationExpenseCalculator.FinancialYearMonths, double> AllMonthDepreciationExp
            {
                get
                {
                    logInvalidUsage("AllMonthDepreciationExp");
                    // A fresh empty dictionary on each read, so callers get a non-null result and
                    // changes to it are not shared between reads.
                    return new Dictionary<DepreciationExpenseCalculator.FinancialYearMonths, double>();
                }
            }
            public override double OpeningResidualValue
            {
                get
                {
                    logInvalidUsage("OpeningResidualValue");
                    return 0;
                }
            }
            public override double ClosingResidualValue
            {
                get
                {
                    logInvalidUsage("ClosingResidualValue");
                    return 0;
                }
            }
            public override double DepreciationExp
            {
                get
                {
                    logInvalidUsage("DepreciationExp");
                    return 0;
                }
            }
            public override double WIP
            {
                get
                {
                    logInvalidUsage("WIP");
                    return 0;
                }
            }
            public override double CapEx
            {
                get
                {
                    logInvalidUsage("CapEx");
                    return 0;
                }
            }
            public override double FairValue
            {
                get
                {
                    logInvalidUsage("FairValue");
                    return 0;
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
        /// Computes every figure in its constructor and caches it in fields. The getters then only
        /// read fields and ValuationPeriodData. FinancialReconciliationSplitMergeCalculator derives
        /// from it, and CalculateAdjustments checks for that subclass at run time.
        /// </summary>
        public class ValidCalculator : FinancialReconciliationCalculator
        {
            protected readonly ISplitMergeAssociationManager SplitMergeAssociationManager;
            public readonly ValuationPeriodDataSet.ValuationPeriod_DataRow ValuationPeriodData;
            protected readonly ValuationBalanceFactory ValuationBalanceFactory;
            public DataRow[] ArchivesRows;
            public DataRow[] TreatmentRows;
            public IImpairmentRecord[] Impairments;
            /// <summary>
            /// Set only when IsAcquiredInFy, from the creation archive; the constructor throws if
            /// that archive is missing. It is null for every other asset, so its readers test
            /// IsAcquiredInFy first.
            /// </summary>
            protected IValuationBalance AcquiredBalance;
            /// <summary>
            /// Set only when IsDisposedInFy. It is built from the current asset row at the disposal
            /// date, not from an archive.
            /// </summary>
            protected readonly IValuationBalance DisposedBalance;
            /// <summary>
            /// IsAcquiredInFy and _isAcquiredAfterClose1 are never both true, because each comes
            /// from a different branch of one if/else. The same holds for the two disposal flags.
            /// </summary>
            protected readonly bool IsAcquiredInFy;
            private readonly bool _isAcquiredAfterClose1;
            protected readonly bool IsDisposedInFy;
            private readonly bool _isDisposedAfterClose1;
            /// <summary>
            /// True when DateTimeHelper.IsBetween places endDate between FinancialYearHelper's
            /// CurrentStartDate and CurrentEndDate. In that case Close 1 and Close 2 values come
            /// from archives or opening figures instead of the stored close columns.
            /// </summary>
            private readonly bool _useNewClosingRVandClosingWDV;
            /// <summary>
            /// Total from the depreciation expense calculator. It stays zero when no factory was
            /// passed or the factory returned null. CalculateAdjustments reads it, so it must be
            /// set before that call.
            /// </summary>
            protected double DepreciationExpense;
            protected Dictionary<DepreciationExpenseCalculator.FinancialYearMonths, double> MonthlyDepreciationExp;
            protected double AdjustmentRv;
            protected double _adjustmentAccDep;
            protected double AdjustmentWdv;
            /// <summary>
            /// Sum of AfterWDV minus BeforeWDV over impairment data dated on or before endDate. A
            /// drop from 1000 to 800 adds -200, and TotalImpairmentsAccDep then becomes +200.
            /// </summary>
            protected double TotalImpairmentsWdv;
            protected double TotalImpairmentsAccDep;
            /// <summary>
            /// Used only for assets acquired after Close 1. It holds the balance from the first
            /// archive row, and the Close 2 getters report it.
            /// </summary>
            private readonly IValuationBalance _acquiredBalance;
            /// <summary>
            /// Passed to the depreciation expense calculator. It is the acquired balance, replaced
            /// by the disposed balance when the asset was both acquired and disposed in the year,
            /// and null for assets with neither.
            /// </summary>
            protected IValuationBalance ValuationBalance;
            public override AssetState AssetState
            {
                get { return _assetState; }
            }

            /// <summary>
            /// Assigned only when IsDisposedInFy; otherwise it keeps its default value.
            /// </summary>
            public DateTime DisposedDate;
            private readonly double capEx;
            private readonly double wip;
            private readonly double _fairvalue;
            private readonly AssetState _assetState;
            private readonly bool _isDisposedDueToSplitMerge;
            private readonly bool _isAdditionDueToMerge;
            private readonly bool _isAddedDueToSplit;
            private readonly bool _isDisposedDueToSplit;
            private readonly bool _isDisposedDueToMerge;
            /// <summary>
            /// Runs in a fixed order because later steps read earlier results. First acquisition,
            /// split/merge and disposal are classified, then AssetState is chosen, then CapEx, then
            /// acquired and disposed balances, then depreciation, archive infos and adjustments,
            /// and finally impairments. Missing creation archives and invalid dates throw from
            /// here, after Create has already passed the asset.
            /// </summary>
            public ValidCalculator(IAssetCategoryMetadata assetCategory, ValuationComponentDescriptor component, DateTime startDate, DateTime endDate, DataRow assetRow, IAssetDisposalManager assetDisposalManager, ValuationPeriodDataSet.ValuationPeriod_DataRow valuationPeriodDataRow, DataRow[] archivesRows, ValuationBalanceFactory valuationBalanceFactory, ISplitMergeAssociationManager splitMergeAssociationManager, DataRow[] treatmentRows, IImpairmentRecord[] impairments, DataRow[] splitMergeArchives, IDepreciationExpenseCalculatorFactory expenseCalculatorFactory) : base(assetCategory, component, startDate, endDate, assetRow)
            {
                ArchivesRows = archivesRows;
                TreatmentRows = treatmentRows;
                Impairments = impairments;
                SplitMergeAssociationManager = splitMergeAssociationManager;
                IsAcquiredInFy = false;
                // The helper decides whether the acquisition falls inside startDate..endDate. The
                // inner call then separates acquisitions up to Close 1 of endDate's financial year
                // from those after it.
                if (AssetDataRowHelper.IsAcquired(assetRow, assetCategory, component, startDate, endDate))
                {
                    if (!AssetDataRowHelper.IsAcquiredAfterClose1(assetRow, assetCategory, component, FinancialYearHelper.Instance.GetFinancialYear(endDate), valuationPeriodDataRow, assetDisposalManager))
                    {
                        IsAcquiredInFy = true;
                    }
                    else
                    {
                        _isAcquiredAfterClose1 = true;
                        // Evaluates the asset row to the last moment of endDate. This acts on the
                        // row object the caller passed in.
                        AssetDataRowHelper.EvaluateTo(assetRow, assetCategory, DateTimeHelper.ToEndOfDay(endDate));
                        // The first archive row is taken as the acquisition balance, so the order
                        // of archivesRows matters. archivesRows must be non-null on this path.
                        var firstArchive = archivesRows.FirstOrDefault();
                        if (firstArchive != null)
                        {
                            // A direct cast, so the first archive must hold a real date in the
                            // acquisition-date column; a DBNull there throws.
                            var date = (DateTime)firstArchive[component.AcqusitionDate];
                            _acquiredBalance = valuationBalanceFactory.CreateValuationBalance(firstArchive, component, assetCategory, date);
                        }
                        else
                        {
                            var error = string.Format("The acquired asset [ ID - {0} in Component - {1} and Category - {2} ] is missing the creation archive", AssetDataRowHelper.GetAssetID(assetRow), component.Description, assetCategory.UIMetadata.DisplayName);
                            // Throwing here, rather than returning an invalid calculator, sends
                            // the failure to Create's caller.
                            throw new Exception(error);
                        }
                    }
                }

                // The split/merge flags are worked out here for both ValidCalculator and its
                // split/merge subclass. IsValid, IsAcquired, IsDisposed and the split-specific
                // properties read these flags.
                bool isSplitMergeRelated = splitMergeAssociationManager.IsSplitMergeRelatedAsset(assetCategory.Identifier, AssetDataRowHelper.GetUniqueID(assetRow), valuationPeriodDataRow);
                if (isSplitMergeRelated)
                {
                    var assetDisposal = assetDisposalManager.GetDisposedAssetRecord(assetCategory.Identifier, this.uniqueId);
                    bool newAsset = SplitMergeAssociationManager.IsAddedDueToSplit(assetCategory.Identifier, this.uniqueId, valuationPeriodDataRow);
                    bool newFromSplitDisposedInFuture = newAsset && assetDisposal != null && assetDisposal.DisposalDate > endDate;
                    bool newFromMergeDisposedInFuture = SplitMergeAssociationManager.IsAdditionDueToMerge(assetCategory.Identifier, this.uniqueId, valuationPeriodDataRow) && assetDisposal != null && assetDisposal.DisposalDate > endDate;
                    // The flags are set only when the asset has no disposal, was disposed on or
                    // before endDate, or was created by a split or merge and disposed after
                    // endDate. Any other split-related asset disposed after endDate keeps all five
                    // flags false.
                    if (assetDisposalManager.GetDisposedAssetRecord(assetCategory.Identifier, this.uniqueId) == null || assetDisposalManager.GetDisposedAssetRecord(assetCategory.Identifier, this.uniqueId).DisposalDate <= endDate || newFromSplitDisposedInFuture || newFromMergeDisposedInFuture)
                    {
                        if (SplitMergeAssociationManager.IsDisposedDueToSplit(assetCategory.Identifier, this.uniqueId, valuationPeriodDataRow))
                        {
                            _isDisposedDueToSplit = true;
                        }

                        if (SplitMergeAssociationManager.IsDisposedDueToMerge(assetCategory.Identifier, this.uniqueId, valuationPeriodDataRow))
                        {
                            _isDisposedDueToMerge = true;
                        }

                        if (SplitMergeAssociationManager.IsDisposedDueToSplitMerge(assetCategory.Identifier, this.uniqueId, valuationPeriodDataRow))
                        {
                            _isDisposedDueToSplitMerge = true;
                        }

                        // The merge check uses the overload that also takes the row's acquisition
                        // type.
                        string acqType = assetRow[component.AcqusitionType].ToString();
                        if (SplitMergeAssociationManager.IsAdditionDueToMerge(assetCategory.Identifier, this.uniqueId, valuationPeriodDataRow, acqType))
                        {
                            _isAdditionDueToMerge = true;
                        }

                        
                        // IsOldSplit is false only when a split/merge archive has a _Timestamp
                        // exactly equal to the split date. This guarantees splitMergeArchives is
                        // non-null and non-empty inside this block.
                        if (SplitMergeAssociationManager.IsAddedDueToSplit(assetCategory.Identifier, this.uniqueId, valuationPeriodDataRow) && !IsOldSplit(splitMergeArchives, SplitMergeAssociationManager.GetSplitDate(assetCategory.Identifier, this.uniqueId)))
                        {
                            var splitData = SplitMergeAssociationManager.GetSplitData(assetCategory.Identifier, AssetDataRowHelper.GetUniqueID(assetRow));
                            var timestamp = splitData.associationDate;
                            // Looks for the archive stamped with the association date. That date
                            // comes from GetSplitData and is not necessarily the GetSplitDate
                            // value used in the check above.
                            var archive = splitMergeArchives.FirstOrDefault(a => a.GetPropertyValue<DateTime>("_timestamp") == timestamp);
                            if (archive != null && splitMergeArchives != null && splitMergeArchives.Any())
                            {
                                // A matching archive counts as a split addition only if it
                                // recorded an acquisition date for this component.
                                if (archive[component.AcqusitionDate] != null && archive[component.AcqusitionDate] != DBNull.Value)
                                {
                                    _isAddedDueToSplit = true;
                                }
                            }
                            else if (valuationPeriodDataRow.IsopenRVNull())
                            {
                                //If a new asset was split - then this should be done..
                                string splitAcqType = assetRow.GetPropertyValue<string>(component.AcqusitionType);
                                if (!String.IsNullOrEmpty(splitAcqType) && (splitAcqType == "Asset Split" || splitAcqType == "Asset Merge"))
                                {
                                    _isAddedDueToSplit = true;
                                }
                            }
                            else
                            {
                                // The asset has an opening RV but no matching archive, so it is
                                // still treated as added by the split.
                                _isAddedDueToSplit = true;
                            }
                        }
                    }
                }

                IsDisposedInFy = false;
                // Same two-stage test as for acquisition: disposed within startDate..endDate, then
                // split by whether the disposal falls after Close 1 of endDate's financial year.
                if (AssetDataRowHelper.IsDisposed(assetRow, assetCategory, startDate, endDate, assetDisposalManager))
                {
                    if (!AssetDataRowHelper.IsDisposedAfterClose1(assetRow, assetCategory, FinancialYearHelper.Instance.GetFinancialYear(endDate), assetDisposalManager))
                    {
                        IsDisposedInFy = true;
                    }
                    else
                    {
                        _isDisposedAfterClose1 = true;
                    }
                }

                // Decision table over the four flags. For example, acquired in the year and never
                // disposed gives AcquiredBeforeC1HasClosing2, while not acquired and disposed
                // after Close 1 gives AcquiredBeforeFYDisposedAfterC1. An asset acquired after
                // Close 1 and disposed before Close 1 falls through to AcquiredAfterC1HasClosing2.
                if (IsAcquiredInFy)
                {
                    if (IsDisposedInFy)
                    {
                        _assetState = AssetState.AcquiredBeforeC1DisposedBeforeC1;
                    }
                    else if (_isDisposedAfterClose1)
                    {
                        _assetState = AssetState.AcquiredBeforeC1DisposedAfterC1;
                    }
                    else
                    {
                        _assetState = AssetState.AcquiredBeforeC1HasClosing2;
                    }
                }
                else if (_isAcquiredAfterClose1)
                {
                    if (_isDisposedAfterClose1)
                    {
                        _assetState = AssetState.AcquiredAfterC1DisposedAfterC1;
                    }
                    else
                    {
                        _assetState = AssetState.AcquiredAfterC1HasClosing2;
                    }
                }
                else if (IsDisposedInFy)
                {
                    _assetState = AssetState.AcquiredBeforeFYDiposedBeforeC1;
                }
                else if (_isDisposedAfterClose1)
                {
                    _assetState = AssetState.AcquiredBeforeFYDisposedAfterC1;
                }
                else
                {
                    _assetState = AssetState.HasOpeningAndClosing2;
                }

                if (DateTimeHelper.IsBetween(endDate, FinancialYearHelper.Instance.CurrentStartDate, FinancialYearHelper.Instance.CurrentEndDate, false, false))
                {
                    _useNewClosingRVandClosingWDV = true;
                }

                // WIP and fair value come from the current asset row, not from an archive, so they
                // reflect the row as passed in.
                wip = assetRow.GetPropertyValue<double>(component.WorkInProgress);
                _fairvalue = assetRow.GetPropertyValue<double>(component.FairValue);
                // CapEx is taken from one archive: the one with a set valuation date on or before
                // endDate and the latest _Timestamp. It is looked up only when treatment rows
                // exist; otherwise it stays zero.
                if (archivesRows != null && treatmentRows != null && treatmentRows.Any())
                {
                    DateTime lastArchiveTimestamp = DateTime.MinValue;
                    foreach (var archiveRow in archivesRows)
                    {
                        var valuationDate = archiveRow.GetPropertyValue<DateTime>(component.ValuationDate);
                        var timestamp = archiveRow.GetPropertyValue<DateTime>("_Timestamp");
                        // This value does not depend on the loop variable, so every iteration
                        // computes the same financial-year end date.
                        var financialYearEndDate = FinancialYearHelper.Instance.GetFinancialYearEndDate(FinancialYearHelper.Instance.GetFinancialYear(endDate));
                        //close 1 check
                        if (valuationDate.Date == financialYearEndDate.Date && valuationPeriodDataRow != null)
                        {
                            var timestampOfClose1 = valuationPeriodDataRow.ValuationPeriodsRow.GetClose1Timestamp();
                            if (timestampOfClose1 != DateTime.MinValue)
                            {
                                var dateComparisonResult = DateTime.Compare(timestampOfClose1, timestamp);
                                // A negative result means Close 1 was stamped before this archive.
                                // An archive valued at year end but written after Close 1 is
                                // skipped, so later edits do not change CapEx.
                                if (dateComparisonResult < 0)
                                {
                                    continue; //i.e Make sure that timestamp on archive is not greater then close 1 timestamp
                                }
                            }
                        }

                        // A strict comparison means that when two archives share a timestamp, the
                        // first one in array order keeps its CapEx.
                        if (valuationDate != DateTime.MinValue && valuationDate <= endDate && timestamp > lastArchiveTimestamp)
                        {
                            capEx = archiveRow.GetPropertyValue<double>(component.CapitalExpenditure);
                            lastArchiveTimestamp = timestamp;
                        }
                    }
                }

                ValuationPeriodData = valuationPeriodDataRow;
                ValuationBalanceFactory = valuationBalanceFactory;
                ValuationBalance = null;

                // The creation archive is the first archive whose acquisition date equals its
                // valuation date, compared with the time included. If no such archive exists, or
                // there are no archives, the constructor throws.
                if (IsAcquiredInFy)
                {
                    if (archivesRows != null && archivesRows.Any())
                    {
                        var creationArchive = archivesRows.FirstOrDefault(r => r[component.AcqusitionDate] != DBNull.Value && r[component.ValuationDate] != DBNull.Value && r.Field<DateTime>(component.AcqusitionDate) == r.Field<DateTime>(component.ValuationDate));
                        if (creationArchive != null)
                        {
                            var acqDate = (DateTime)creationArchive[component.AcqusitionDate];
                            AcquiredBalance = valuationBalanceFactory.CreateValuationBalance(creationArchive, component, assetCategory, acqDate);
                            ValuationBalance = AcquiredBalance;
                        }
                        else
                        {
                            var error = string.Format("Missing Creation archive for acquired asset ID - [{0}] in Component - [{1}] of Category - [{2}].", AssetDataRowHelper.GetAssetID(assetRow), component.Description, assetCategory.UIMetadata.DisplayName);
                            throw new Exception(error);
                        }
                    }
                    else
                    {
                        var error = string.Format("Missing Creation archive for acquired asset ID - [{0}] in Component - [{1}] of Category - [{2}].", AssetDataRowHelper.GetAssetID(assetRow), component.Description, assetCategory.UIMetadata.DisplayName);
                        throw new Exception(error);
                    }
                }
                if (IsDisposedInFy)
                {
                    // IsDisposedInFy comes from IsDisposed with the same disposal manager, so a
                    // disposal record is expected to exist here.
                    var disposedAsset = assetDisposalManager.GetDisposedAssetRecord(assetCategory.Identifier, uniqueId);
                    DisposedDate = disposedAsset.DisposalDate;
                    DisposedBalance = valuationBalanceFactory.CreateValuationBalance(assetRow, component, assetCategory, DisposedDate);
                    // Overwrites the acquired balance, so an asset acquired and disposed in the
                    // same year gives the depreciation calculator its disposal balance.
                    ValuationBalance = DisposedBalance;
                }

                if (expenseCalculatorFactory != null)
                {
                    DateTime? splitAcqDate = null;
                    // Uses the manager's answer directly, not the _isAddedDueToSplit field. The
                    // parent's disposal date is used as the split acquisition date, so the parent
                    // must have a disposal record.
                    if (SplitMergeAssociationManager.IsAddedDueToSplit(assetCategory.Identifier, this.uniqueId, valuationPeriodDataRow))
                    {
                        var parentUniqueId = SplitMergeAssociationManager.GetSplitParentID(assetCategory.Identifier, this.uniqueId);
                        var disposalRecord = assetDisposalManager.GetDisposedAssetRecord(assetCategory.Identifier, parentUniqueId);
                        splitAcqDate = disposalRecord.DisposalDate;
                    }
                    // The financial year passed is the one containing startDate, while the end
                    // bound is endDate.
                    var depreciationExpenseCalculator = expenseCalculatorFactory.CreateDepreciationExpenseCalculator(assetCategory, assetId, archivesRows, valuationBalanceFactory, valuationPeriodDataRow, IsAcquiredInFy, IsDisposedInFy, ValuationBalance, component, FinancialYearHelper.Instance.GetFinancialYear(startDate), endDate, splitAcqDate);
                    if (depreciationExpenseCalculator != null)
                    {
                        MonthlyDepreciationExp = depreciationExpenseCalculator.AllMonthDepExp;
                        this.DepreciationExpense = depreciationExpenseCalculator.TotalExpense;
                    }
                }
                // Called without a split date, so archive dates are clamped to startDate. It
                // throws when the effective disposal date is earlier than the effective
                // acquisition date.
                ArchiveValuationInfos = GetArchiveValuationInfos(archivesRows);
                // This must follow the balance and depreciation steps because it reads them.
                // TotalImpairmentsWdv is still zero during this call, so the impairment step
                // inside CalculateAdjustments has no effect here, and impairments are applied by
                // the block below instead.
                CalculateAdjustments(treatmentRows);
                if (null != impairments && impairments.Any())
                {
                    foreach (var record in impairments)
                    {
                        if (record.AssociatedImpairmentData != null)
                        {
                            foreach (IImpairmentData data in record.AssociatedImpairmentData)
                            {
                                // Only impairments dated on or before endDate count. With
                                // BeforeWDV 1000 and AfterWDV 800 the total becomes -200,
                                // TotalImpairmentsAccDep becomes +200, AdjustmentWdv rises by 200
                                // and the AccDep adjustment falls by 200.
                                if (data.ImpairmentDate <= endDate)
                                    TotalImpairmentsWdv = TotalImpairmentsWdv + data.AfterWDV - data.BeforeWDV;
                            }
                        }
                    }
                    TotalImpairmentsAccDep = -TotalImpairmentsWdv; //Therefore when Impairments are in place for a given financial year, the net affect on Accumulated dep is always 0.
                    //For Reporting (WHEN thw impairment is of type Normal) - Impairment results in closing  = opening + acquired - capital added - disposals - impairments - depreciation. this essentially means wdv_closing =WDV_Orig + currentyearimpairment	- Dep - Capital added this year - Currentyrimpairment
                    //For Reporting (WHEN thw impairment is of type Accumulated Dep) - Impairment results in closing = opening + acquired - capital added - disposals - depreciation. this essentially means wdv_closing =WDV_Orig  - Dep - Capital added this year
                    AdjustmentWdv -= TotalImpairmentsWdv;
                    _adjustmentAccDep -= TotalImpairmentsAccDep;
                }
            }

            /// <summary>
            /// Uses the same conditions as OpeningRV except the split test. It is non-zero only for
            /// assets carried in from the prior period that have a valuation period row.
            /// </summary>
            public double OpeningDailyDepreciation
            {
                get
                {
                    if (!IsAcquiredInFy && ValuationPeriodData != null && !_isAcquiredAfterClose1)
                        return ValuationPeriodData.openDailyDep;
                    return 0;
                }
            }

            //here's what this property does - returns a 'ArchivesDataRows' back as a 'ArchiveValuationInfo' struct..
            public ArchiveValuationInfo[] ArchiveValuationInfos { get; set; }

            /// <summary>
            /// Builds one ArchiveValuationInfo per archive row and sorts them by valuation date,
            /// then timestamp. The constructor calls it after the acquired and disposed balances
            /// are set, which it needs. Without a split date, a valuation date before startDate is
            /// moved to startDate; for example, 10 May of the prior year becomes a 1 July start.
            /// </summary>
            protected ArchiveValuationInfo[] GetArchiveValuationInfos(DataRow[] archivesRows, DateTime? splitAcqDate = null)
            {
                List<ArchiveValuationInfo> infos = new List<ArchiveValuationInfo>();
                var actualAcqDate = IsAcquiredInFy ? AcquiredBalance.BalanceDate : startDate;
                var actualDisDate = IsDisposedInFy ? DisposedBalance.BalanceDate : endDate;
                // Moving the end to the last moment of the day makes a same-day period count as
                // valid.
                actualDisDate = actualDisDate.ToEndOfDay();
                // A split child whose parent ends exactly one millisecond before the child begins
                // has its end moved onto its start. For example, 28 Feb at end of day followed by
                // 1 Mar at 00:00 becomes a zero-length span.
                if (splitAcqDate != null && actualDisDate.AddMilliseconds(1) == actualAcqDate)
                {
                    actualDisDate = actualAcqDate;
                }

                // Compares dates only, so times within the same day never trigger this error.
                if (actualDisDate.Date < actualAcqDate.Date)
                {
                    string message = string.Format("Asset '{0}' with component '{1}' has invalid valuation information ", assetId, component.ComponentName);
                    throw new Exception(message);
                }

                // The date check above still runs first, so invalid dates throw even when there
                // are no archives.
                if (archivesRows == null || archivesRows.Length == 0)
                {
                    return infos.ToArray();
                }

                foreach (var archiveRow in archivesRows)
                {
                    var valuationDate = archiveRow.GetPropertyValue<DateTime>(component.ValuationDate);
                    var timestamp = archiveRow.GetPropertyValue<DateTime>("_Timestamp");

                    if (valuationDate < startDate && splitAcqDate == null)
                    {
                        valuationDate = startDate;
                    }

                    // With a split date, archives dated before the child's effective acquisition
                    // are moved forward to it rather than to startDate.
                    if (valuationDate < actualAcqDate && splitAcqDate != null)
                    {
                        valuationDate = actualAcqDate;
                    }

                    var balance = ValuationBalanceFactory.CreateValuationBalance(archiveRow, component, assetCategory, valuationDate);
                    var dailyDepreciation = balance.DailyDep;
                    var wdv = balance.WDV;
                    var residualValue = balance.ResidualValue;
                    var rv = balance.RV;
                    infos.Add(new ArchiveValuationInfo(valuationDate, dailyDepreciation, wdv, residualValue, timestamp, rv));
                }

                // Sorting by timestamp second keeps several archives on one valuation date in the
                // order they were written.
                return infos.OrderBy(a => a.ValuationDate).ThenBy(a => a.TimeStamp).ToArray();
            }

            /// <summary>
            /// Zero for assets acquired in the year or after Close 1, for assets with no valuation
            /// period row, and for split additions, so those assets enter only through acquisition
            /// figures.
            /// </summary>
            public override double OpeningRV
            {
                get
                {
                    if (!IsAcquiredInFy && ValuationPeriodData != null && !_isAcquiredAfterClose1 && !IsAddedDueToSplit)
                        return ValuationPeriodData.openRV;
                    return 0;
                }
            }

            public override double Closing1RV
            {
                get
                {
                    return getClose1RV();
                }
            }

            public override double Closing2RV
            {
                get
                {
                    return getClose2RV();
                }
            }

            /// <summary>
            /// Acquired after Close 1 is also excluded, although that flag and IsAcquiredInFy are
            /// never both true.
            /// </summary>
            public override double AcquiredRV
            {
                get
                {
                    if (AcquiredBalance != null && IsAcquiredInFy && !_isAcquiredAfterClose1)
                        return AcquiredBalance.RV;
                    return 0;
                }
            }

            public override double DisposedRV
            {
                get
                {
                    if (IsDisposedInFy)
                        return DisposedBalance.RV;
                    return 0;
                }
            }
            /// <summary>
            /// Rounded with MathHelper.BralaTroRound on each read, while the stored field keeps
            /// full precision. AdjustmentAccDep is returned unrounded.
            /// </summary>
            public override double AdjustmentRV
            {
                get
                {
                    return MathHelper.BralaTroRound(AdjustmentRv);
                }
            }

            /// <summary>
            /// The subclass reads this. It is non-zero only for split additions acquired in the
            /// year, and AcquiredBalance is then set because the constructor throws otherwise.
            /// </summary>
            protected double AcquiredFromSplitRV
            {
                get
                {
                    if (_isAddedDueToSplit && IsAcquiredInFy)
                    {
                        return AcquiredBalance.RV;
                    }
                    return 0;
                }
            }

            protected double DisposedFromSplitMergeRV
            {
                get
                {
                    if (_isDisposedDueToSplitMerge && IsDisposedInFy)
                    {
                        return DisposedBalance.RV;
                    }
                    return 0;
                }
            }

            /// <summary>
            /// Lazy cache for the current-year Close 1 RV. Zero means not yet computed, so a result
            /// of zero or less is recomputed on every read.
            /// </summary>
            private double newClose1RV { get; set; }

            /// <summary>
            /// Returns the archive with the latest ValuationDate among all rows, keeping the
            /// earliest index on ties. No row is excluded by date. The chosen row is then evaluated
            /// to endDate before it is returned. ArchivesRows must be non-empty.
            /// </summary>
            private DataRow GetLastArchiveBeforeStatementEndDate()
            {
                var firstArchiveDate = ArchivesRows[0].GetPropertyValue<DateTime>(component.ValuationDate);
                var index = 0;
                for (var i = 1; i < ArchivesRows.Length; i++)
                {
                    var archiveDate = ArchivesRows[i].GetPropertyValue<DateTime>(component.ValuationDate);
                    if (archiveDate > firstArchiveDate)
                    {
                        firstArchiveDate = archiveDate;
                        index = i;
                    }
                }

                AssetDataRowHelper.EvaluateTo(ArchivesRows[index], assetCategory, endDate);
                return ArchivesRows[index];
            }

            /// <summary>
            /// Returns zero when the asset left or was acquired outside the Close 1 window, or when
            /// Close 1 is not valid. In the current year it uses the latest archive's RV, or the
            /// opening RV when there are no archives; otherwise it uses the stored close1RV.
            /// </summary>
            private double getClose1RV()
            {
                if (IsDisposedInFy || _isAcquiredAfterClose1 || ValuationPeriodData == null || !ValuationPeriodData.IsValidClose1())
                    return 0;
                if (_useNewClosingRVandClosingWDV)
                {
                    if (newClose1RV > 0)
                        return newClose1RV;
                    if (ArchivesRows != null && ArchivesRows.Length > 0)
                        newClose1RV = GetLastArchiveBeforeStatementEndDate().GetPropertyValue<double>(component.RV);
                    else
                        newClose1RV = ValuationPeriodData.openRV;
                    return newClose1RV;
                }

                return ValuationPeriodData.close1RV;
            }

            /// <summary>
            /// Assets acquired after Close 1 report their acquisition balance as Close 2. Assets
            /// disposed after Close 1 report zero. The remaining cases follow the Close 1 rules.
            /// </summary>
            private double getClose2RV()
            {
                if (_isAcquiredAfterClose1)
                {
                    if (_acquiredBalance == null)
                        return 0;
                    return _acquiredBalance.RV;
                }
                if (_isDisposedAfterClose1)
                {
                    return 0;
                }

                if (IsDisposedInFy || ValuationPeriodData == null || !ValuationPeriodData.IsValidClose2())
                    return 0;
                // In the current year Close 2 is the same figure as Close 1, so both columns
                // match.
                if (_useNewClosingRVandClosingWDV)
                    return getClose1RV();
                return ValuationPeriodData.close2RV;
            }

            public override double OpeningWDV
            {
                get
                {
                    if (!IsAcquiredInFy && !_isAcquiredAfterClose1 && ValuationPeriodData != null && !IsAddedDueToSplit)
                        return ValuationPeriodData.openWDV;
                    return 0;
                }
            }

            public override double Closing1WDV
            {
                get
                {
                    return getClose1WDV();
                }
            }

            public override double Closing2WDV
            {
                get
                {
                    return getclose2WDV();
                }
            }

            public override double AcquiredWDV
            {
                get
                {
                    // Equal to the acquired balance's WDV whenever IsAcquiredInFy. For example, RV
                    // 1000 with WDV 700 gives AccDep 300, and 1000 - 300 = 700.
                    return this.AcquiredRV - this.AcquiredAccDep;
                }
            }

            public override double DisposedWDV
            {
                get
                {
                    return DisposedRV - DisposedAccDep;
                }
            }

            public override double AdjustmentWDV
            {
                get { return MathHelper.BralaTroRound(AdjustmentWdv); }
            }

            /// <summary>
            /// Unrounded and usually negative, because a drop in WDV adds a negative amount.
            /// </summary>
            public override double ImpairmentsWDV { get { return TotalImpairmentsWdv; } }

            protected double AcquiredFromSplitWDV
            {
                get
                {
                    if (_isAddedDueToSplit && IsAcquiredInFy)
                    {
                        return AcquiredBalance.WDV;
                    }
                    return 0;
                }
            }

            protected double DisposedFromSplitMergeWDV
            {
                get
                {
                    if (_isDisposedDueToSplitMerge && IsDisposedInFy)
                    {
                        return DisposedBalance.WDV;
                    }
                    return 0;
                }
            }

            /// <summary>
            /// Lazy cache for the current-year Close 1 WDV, with the same zero-means-not-computed
            /// rule as newClose1RV.
            /// </summary>
            private double newClose1WDV { get; set; }

            private double getClose1WDV()
            {
                if (IsDisposedInFy || _isAcquiredAfterClose1 || ValuationPeriodData == null || !ValuationPeriodData.IsValidClose1())
                    return 0;
                if (_useNewClosingRVandClosingWDV)
                {
                    if (newClose1WDV > 0)
                        return newClose1WDV;
                    if (ArchivesRows != null && ArchivesRows.Length > 0)
                        newClose1WDV = GetLastArchiveBeforeStatementEndDate().GetPropertyValue<double>(component.WDV);
                    else
                        newClose1WDV = ValuationPeriodData.openWDV - DepreciationExpense;
                    return newClose1WDV;
                }

                return ValuationPeriodData.close1WDV;
            }

            private double getclose2WDV()
            {
                if (_isAcquiredAfterClose1)
                {
                    if (_acquiredBalance == null)
                        return 0;
                    return _acquiredBalance.WDV;
                }
                if (_isDisposedAfterClose1)
                {
                    return 0;
                }
                if (IsDisposedInFy || ValuationPeriodData == null || !ValuationPeriodData.IsValidClose2())
                    return 0;
                if (_useNewClosingRVandClosingWDV)
                    return getClose1WDV();
                return ValuationPeriodData.close2WDV;
            }

            /// <summary>
            /// Every AccDep getter is derived from the matching RV and WDV getters, so it follows
            /// their zero rules.
            /// </summary>
            public override double OpeningAccDep
            {
                get { return OpeningRV - OpeningWDV; }
            }

            public override double Closing1AccDep
            {
                get { return this.Closing1RV - this.Closing1WDV; }
            }

            public override double Closing2AccDep
            {
                get { return Closing2RV - Closing2WDV; }
            }

            /// <summary>
            /// Reads AcquiredBalance directly, so unlike AcquiredRV it does not test
            /// _isAcquiredAfterClose1. The two flags are never both true, so the results agree.
            /// </summary>
            public override double AcquiredAccDep
            {
                get
                {
                    if (IsAcquiredInFy && AcquiredBalance != null)
                    {
                        return AcquiredBalance.RV - AcquiredBalance.WDV;
                    }

                    return 0;
                }
            }

            public override double DisposedAccDep
            {
                get
                {
                    if (IsDisposedInFy)
                    {
                        return DisposedBalance.RV - DisposedBalance.WDV;
                    }
                    return 0;
                }
            }

            public override double AdjustmentAccDep { get { return _adjustmentAccDep; } }
            public override double ImpairmentsAccDep { get { return TotalImpairmentsAccDep; } }

            protected double AcquiredFromSplitAccDep
            {
                get
                {
                    if (_isAddedDueToSplit && IsAcquiredInFy)
                    {
                        return AcquiredBalance.RV - AcquiredBalance.WDV;
                    }
                    return 0;
                }
            }

            protected double DisposedFromSplitMergeAccDep
            {
                get
                {
                    if (_isDisposedDueToSplitMerge && IsDisposedInFy)
                    {
                        return DisposedBalance.RV - DisposedBalance.WDV;
                    }
                    return 0;
                }
            }

            /// <summary>
            /// Fewer exclusions than OpeningRV: assets acquired after Close 1 and split additions
            /// still return the period's opening residual value.
            /// </summary>
            public override double OpeningResidualValue
            {
                get
                {
                    if (!IsAcquiredInFy && ValuationPeriodData != null)
                        return ValuationPeriodData.openResidualValue;
                    return 0;
                }
            }
            /// <summary>
            /// Prefers a positive Close 2 residual value, then a positive Close 1 value, otherwise
            /// zero. Negative stored values are therefore never returned.
            /// </summary>
            public override double ClosingResidualValue
            {
                get
                {
                    if (IsDisposedInFy)
                        return 0;
                    var close1Value = 0.0;
                    var close2Value = 0.0;
                    if (ValuationPeriodData != null && ValuationPeriodData.IsValidClose2())
                    {
                        close2Value = ValuationPeriodData.close2ResidualValue;
                    }

                    if (close2Value > 0)
                    {
                        return close2Value;
                    }

                    if (ValuationPeriodData != null && ValuationPeriodData.IsValidClose1())
                    {
                        close1Value = ValuationPeriodData.close1ResidualValue;
                    }

                    if (close1Value > 0)
                    {
                        return close1Value;
                    }
                    return 0;
                }
            }

            /// <summary>
            /// Whenever IsAcquiredInFy is true, AcquiredBalance was set in the constructor, or the
            /// constructor would have thrown.
            /// </summary>
            public double AcquiredResidualValue
            {
                get
                {
                    if (IsAcquiredInFy && ValuationPeriodData != null)
                        return AcquiredBalance.ResidualValue;
                    return 0;
                }
            }

            public double DisposedResidualValue
            {
                get
                {
                    if (IsDisposedInFy)
                        return DisposedBalance.ResidualValue;
                    return 0;
                }
            }

            public double ClosingOneResidualValue
            {
                get
                {
                    if (IsDisposedInFy)
                        return 0;

                    var close1Value = 0.0;
                    if (ValuationPeriodData != null && ValuationPeriodData.IsValidClose1())
                    {
                        close1Value = ValuationPeriodData.close1ResidualValue;
                    }

                    return close1Value;
                }
            }

            public double ClosingTwoResidualValue
            {
                get
                {
                    if (IsDisposedInFy)
                        return 0;

                    var close2Value = 0.0;
                    if (ValuationPeriodData != null && ValuationPeriodData.IsValidClose2())
                    {
                        close2Value = ValuationPeriodData.close2ResidualValue;
                    }

                    return close2Value;
                }
            }

            /// <summary>
            /// The protected disposal flags report a split/merge disposal only when the disposal
            /// also fell within the year. The addition flags are returned unqualified.
            /// </summary>
            protected bool IsDisposedDueToSplitMerge
            {
                get { return _isDisposedDueToSplitMerge && IsDisposedInFy; }
            }

            protected bool IsDisposedDueToSplit
            {
                get { return _isDisposedDueToSplit && IsDisposedInFy; }
            }

            protected bool IsDisposedDueToMerge
            {
                get { return _isDisposedDueToMerge && IsDisposedInFy; }
            }

            protected bool IsAddedDueToSplit
            {
                get { return _isAddedDueToSplit; }
            }

            protected bool IsAdditionDueToMerge
            {
                get { return _isAdditionDueToMerge; }
            }

            protected double DisposedFromSplitMergeResidualValue
            {
                get
                {
                    if (_isDisposedDueToSplitMerge && IsDisposedInFy)
                    {
                        return DisposedBalance.ResidualValue;
                    }
                    return 0;
                }
            }

            public override double WIP
            {
                get { return wip; }
            }

            public override double CapEx
            {
                get { return capEx; }
            }

            public override double FairValue
            {
                get { return _fairvalue; }
            }

            /// <summary>
            /// False for split additions and split/merge disposals. IsAcquired and IsDisposed
            /// likewise leave out those cases.
            /// </summary>
            public override bool IsValid
            {
                get { return !_isAddedDueToSplit && !_isDisposedDueToSplitMerge; }
            }

            public override bool IsDisposed
            {
                get { return IsDisposedInFy && !_isDisposedDueToSplitMerge; }
            }

            public override bool IsAcquired
            {
                get { return IsAcquiredInFy && !_isAddedDueToSplit; }
            }

            /// <summary>
            /// Computes each adjustment as the amount left after known movements. For RV it is
            /// close1 - opening - acquired + disposed. WDV also adds back depreciation, and AccDep
            /// subtracts it. For example, opening RV 1000 and close1 1100 give 100; WDV 800 to 760
            /// with depreciation 50 gives 10; AccDep 200 to 340 gives 90.
            /// </summary>
            protected void CalculateAdjustments(DataRow[] treatmentRows)
            {
                var acquiredRv = AcquiredRV;
                var acquiredWdv = AcquiredWDV;
                var acquiredAccDep = AcquiredAccDep;

                // For the split/merge subclass, a split addition uses the subclass's split
                // acquisition figures in place of the plain acquired figures.
                var valuationBalance = this as FinancialReconciliationSplitMergeCalculator;
                if (valuationBalance != null && valuationBalance.IsAddedDueToSplit)
                {
                    acquiredRv = valuationBalance.AquiredFromSplitRV;
                    acquiredWdv = valuationBalance.AquiredFromSplitWDV;
                    acquiredAccDep = valuationBalance.AquiredFromSplitAccDep;
                }

                // restore since we are not using split timestamp for date comparison
                AdjustmentRv = this.Closing1RV - this.OpeningRV - acquiredRv + DisposedRV;
                AdjustmentWdv = Closing1WDV - OpeningWDV - acquiredWdv + DisposedWDV + DepreciationExpense;
                _adjustmentAccDep = this.Closing1AccDep - OpeningAccDep - acquiredAccDep + DisposedAccDep -
                                    DepreciationExpense;

                // Merge additions are removed from the adjustment so they are not counted both as
                // an addition and as an adjustment.
                if (valuationBalance != null && valuationBalance.IsAdditionDueToMerge)
                {
                    AdjustmentRv -= valuationBalance.MergeAdditionRV;
                    AdjustmentWdv -= valuationBalance.MergeAdditionWDV;
                    _adjustmentAccDep -= valuationBalance.MergeAdditionAccDep;
                }

                ////adjust for capital addition and disposals if any
                if (treatmentRows != null && treatmentRows.Length > 0)
                {
                    //sum all capital additions and disposals
                    var capitalAdditions = 0.0;
                    var capitalDisposals = 0.0;
                    var capitalAdjustments = 0.0;


                    var capitalWDVAdditions = 0.0;
                    var capitalWDVDisposals = 0.0;
                    var capitalWDVAdjustments = 0.0;

                    foreach (DataRow row in treatmentRows)
                    {
                        var alterationDate = row.GetPropertyValue<DateTime>("treatmentDate");
                        if (alterationDate <= endDate)
                        {
                            capitalAdditions += row.GetPropertyValue<double>("capitalAddition");
                            capitalDisposals += row.GetPropertyValue<double>("capitalDisposal");
                            capitalAdjustments += row.GetPropertyValue<double>("capitalAdjustment");
                            capitalWDVAdditions += row.GetPropertyValue<double>("capitalWDVAddition");
                            capitalWDVDisposals += row.GetPropertyValue<double>("capitalWDVDisposal");
                            capitalWDVAdjustments += row.GetPropertyValue<double>("capitalWDVAdjustment");
                        }
                    }
                    AdjustmentRv = AdjustmentRv - capitalAdditions + capitalDisposals - capitalAdjustments;
                    AdjustmentWdv = AdjustmentWdv - capitalWDVAdditions + capitalWDVDisposals - capitalWDVAdjustments;
                    _adjustmentAccDep = AdjustmentRv - AdjustmentWdv; //just correct the accDep here
                }

                // Rounded to five places before the zero test, so tiny floating remainders do not
                // trigger the subtraction.
                var totalImpairmentsWDV = Math.Abs(Math.Round(TotalImpairmentsWdv, 5));
                //For Reporting - (WHEN thw impairment is of type Normal) - Impairment results in closing  = opening + acquired - capital added - disposals - impairments - depreciation. this essentially means wdv_closing =WDV_Orig + currentyearimpairment  - Dep - Capital added this year - Currentyrimpairment
                //For Reporting - (WHEN thw impairment is of type Accumulated Dep) - Impairment results in closing = opening + acquired - capital added - disposals - depreciation. this essentially means wdv_closing =WDV_Orig  - Dep - Capital added this year
                if (totalImpairmentsWDV > 0)
                {
                    //in R1 these are two seperate reconciliation items - however-
                    //we have chosen to treat these as added to adjustment column
                    //OR to put it another way- if we don't take off Total Impairment - then then closing WDV is not going to be calculated correctly when it comes to the maths.
                    AdjustmentWdv -= TotalImpairmentsWdv; 
                    _adjustmentAccDep -= TotalImpairmentsAccDep; 
                }
            }

            /// <summary>
            /// Zero when no depreciation calculator was available.
            /// </summary>
            public override double DepreciationExp
            {
                get
                {
                    return DepreciationExpense;
                }
            }

            public override Dictionary<DepreciationExpenseCalculator.FinancialYearMonths, double> AllMonthDepreciationExp
            {
                get
                {
                    return MonthlyDepreciationExp;
                }
            }

            /// <summary>
            /// Computes depreciation directly from the balances, as a cross-check against the
            /// depreciation expense calculator. With no archives it multiplies the daily rate by
            /// the days in the period. With archives it adds an opening segment, one segment
            /// between each pair of consecutive archives, and a final segment up to the end date.
            /// </summary>
            [Obsolete("PLEASE DON'T USE THIS METHOD INSTEAD Use Depreciation Expense calculator. or if in doubt please talk to Dana; this method now exists for just cross checking numbers.")]
            protected double CalculateDepreciationExpense(DataRow[] archivesRows, DateTime? splitAcqDate = null)
            {
                var depExp = 0.0;
                decimal daysCount = 0;
                var actualAcqDate = IsAcquiredInFy ? AcquiredBalance.BalanceDate : startDate;
                var actualDisDate = IsDisposedInFy ? DisposedBalance.BalanceDate : endDate;
                actualDisDate = actualDisDate.ToEndOfDay();
                if (splitAcqDate != null && actualDisDate.AddMilliseconds(1) == actualAcqDate)
                {
                    actualDisDate = actualAcqDate;
                }

                if (actualDisDate.Date < actualAcqDate.Date)
                {
                    string message = string.Format("Asset '{0}' with component '{1}' has invalid valuation information ", assetId, component.ComponentName);
                    throw new Exception(message);
                }

                #region "No archives"
                if (archivesRows == null || archivesRows.Length == 0)
                {
                    if (ValuationPeriodData == null)
                    {
                        return 0;
                    }
                    var dailyDep = 0.0;
                    var maxDeprecation = 0.0;
                    if (IsAcquiredInFy)
                    {
                        dailyDep = AcquiredBalance.DailyDep;
                        maxDeprecation = AcquiredBalance.WDV - AcquiredBalance.ResidualValue;
                    }
                    if (!IsAcquiredInFy && ValuationPeriodData != null)
                    {
                        dailyDep = ValuationPeriodData.openDailyDep;
                        maxDeprecation = ValuationPeriodData.openWDV - ValuationPeriodData.openResidualValue;
                    }
                    // The end is at the last moment of its day, so the day count is fractional.
                    // For example, 1 July 00:00 to 30 June at end of day is just under 365 days.
                    var timespan = (actualDisDate - actualAcqDate);
                    daysCount = Convert.ToDecimal(timespan.TotalDays);
                    depExp = Convert.ToDouble(Convert.ToDecimal(dailyDep) * daysCount);

                    // Capped at WDV minus residual value. For example, a daily rate of 2 over 30
                    // days gives 60, which a cap of 50 reduces to 50.
                    if (depExp > maxDeprecation)
                    {
                        depExp = maxDeprecation;
                    }

                    return depExp;
                }
                #endregion

                //Calulate depreciation expense
                List<ArchiveValuationInfo> infos = new List<ArchiveValuationInfo>();
                foreach (var archiveRow in archivesRows)
                {
                    var valuationDate = archiveRow.GetPropertyValue<DateTime>(component.ValuationDate);
                    var timestamp = archiveRow.GetPropertyValue<DateTime>("_Timestamp");

                    if (valuationDate < startDate && splitAcqDate == null)
                    {
                        valuationDate = startDate;
                    }

                    if (valuationDate < actualAcqDate && splitAcqDate != null)
                    {
                        valuationDate = actualAcqDate;
                    }

                    var balance = ValuationBalanceFactory.CreateValuationBalance(archiveRow, component, assetCategory, valuationDate);
                    var dailyDepreciation = balance.DailyDep;
                    var wdv = balance.WDV;
                    var residualValue = balance.ResidualValue;
                    var rv = balance.RV;
                    infos.Add(new ArchiveValuationInfo(valuationDate, dailyDepreciation, wdv, residualValue, timestamp, rv));
                }

                ArchiveValuationInfo[] array = infos.OrderBy(a => a.ValuationDate).ThenBy(a => a.TimeStamp).ToArray();
                if (!IsAcquiredInFy && ValuationPeriodData != null)
                {
                    //First part
                    var dailyDep = ValuationPeriodData.openDailyDep;
                    var maxDeprecation = ValuationPeriodData.openWDV - ValuationPeriodData.openResidualValue;
                    // Covers startDate up to the first archive's valuation date at the opening
                    // daily rate, and it is capped the same way as the no-archive case.
                    daysCount = (decimal)(array[0].ValuationDate - startDate).TotalDays;
                    depExp = Convert.ToDouble(Convert.ToDecimal(dailyDep) * daysCount);
                    if (depExp > maxDeprecation)
                    {
                        depExp = maxDeprecation;
                    }
                }

                //middle
                int i = 1;
                for (; i < array.Length; i++)
                {
                    depExp += array[i - 1].GetDepreciationExpense(array[i].ValuationDate, splitAcqDate);
                }

                // Steps back to the last index. With a single archive the loop does not run and i
                // becomes 0, so only the final segment is added.
                i--;
                //Last part
                depExp += array[i].GetDepreciationExpense(actualDisDate, splitAcqDate);

                return depExp;
            }
        }

        /// <summary>
        /// Returns true when there are no split/merge archives, when the split date is unset, or
        /// when no archive's _Timestamp equals the split date exactly. Callers treat true as a
        /// split made before the archived history.
        /// </summary>
        private static bool IsOldSplit(DataRow[] splitMergeArchives, DateTime splitDate)
        {
            if (splitMergeArchives == null || !splitMergeArchives.Any() || splitDate == DateTime.MinValue)
            {
                return true;
            }

            return splitMergeArchives.All(splitMergeArchive => splitMergeArchive.GetPropertyValue<DateTime>("_Timestamp") != splitDate);
        }

        /// <summary>
        /// Decides whether Create builds the split/merge subclass. It starts from the association
        /// manager's answer and returns false for a few cases. These are split/merge disposals
        /// dated after the statement, split-created rows whose first archive is valued after the
        /// statement, old splits, and split children without a usable archived acquisition date.
        /// </summary>
        private static bool IsSplitMergeRelatedComponent(DataRow assetRow, ValuationComponentDescriptor component, string categoryIdentifier, int uniqueId, ValuationPeriodDataSet.ValuationPeriod_DataRow valuationPeriodData, ISplitMergeAssociationManager associationManager, DataRow[] archivesRows, DataRow[] splitMergeArchives, DateTime statementDate, IAssetDisposalManager disposalManager)
        {
            var relatedAsset = associationManager.IsSplitMergeRelatedAsset(categoryIdentifier, AssetDataRowHelper.GetUniqueID(assetRow), valuationPeriodData);

            //If asset is disposed after statement date then the asset should be added to balance sheet
            if (relatedAsset)
            {
                var assetDisposal = disposalManager.GetDisposedAssetRecord(categoryIdentifier, uniqueId);
                var disposedDueToSplitMerge = associationManager.IsDisposedDueToSplitMerge(categoryIdentifier, AssetDataRowHelper.GetUniqueID(assetRow), valuationPeriodData);

                // An asset disposed by split or merge only after the statement date is reconciled
                // as an ordinary asset for this statement.
                if (disposedDueToSplitMerge && assetDisposal != null && assetDisposal.DisposalDate > statementDate)
                {
                    return false;
                }

                // Matches the row's acquisition type against the description of
                // AssociationType.AssetSplit. The first archive's ValuationDate, not its
                // _Timestamp, is compared with the statement date.
                bool isThisADisposedAssetCausedBySplit = assetRow[component.AcqusitionType].ToString() == AssociationType.AssetSplit.GetDescription();
                if (isThisADisposedAssetCausedBySplit && splitMergeArchives != null && splitMergeArchives.Length > 0)
                {
                    var timestamp = splitMergeArchives[0].GetPropertyValue<DateTime>(component.ValuationDate);
                    if (timestamp > statementDate)
                    {
                        return false;
                    }
                }
            }

            if (associationManager.IsAddedDueToSplit(categoryIdentifier, AssetDataRowHelper.GetUniqueID(assetRow), valuationPeriodData))
            {
                var splitData = associationManager.GetSplitData(categoryIdentifier, AssetDataRowHelper.GetUniqueID(assetRow));
                //Do NOT ADD PARENT & CHILD ASSETS AS LONG AS IT WAS SPLIT PRIOR TO STATEMENT DATE
                var timestamp = splitData.associationDate;
                // Applies only to assets the manager already marks as related. Any other split
                // child continues to the archive checks below.
                if (relatedAsset && IsOldSplit(splitMergeArchives, timestamp))
                {
                    return false;
                }

                var archive = splitMergeArchives.FirstOrDefault(a => a.GetPropertyValue<DateTime>("_Timestamp") == timestamp);
                if (archive != null && splitMergeArchives != null && splitMergeArchives.Any())
                {
                    if (archive[component.AcqusitionDate] == null || archive[component.AcqusitionDate] == DBNull.Value)
                    {
                        return false;
                    }
                }
                else if (valuationPeriodData != null && valuationPeriodData.IsopenRVNull())
                {
                    //If a new asset was split - then this should be done..
                    string acqType = assetRow.GetPropertyValue<string>(component.AcqusitionType);
                    // With no opening RV, only the acquisition type text "Asset Split" or "Asset
                    // Merge" keeps the child on the split/merge path.
                    if (String.IsNullOrEmpty(acqType) || (acqType != "Asset Split" && acqType != "Asset Merge"))
                    {
                        return false;
                    }
                }
            }
            return relatedAsset;
        }

        /// <summary>
        /// ApplyAllValidations records column errors on the row itself. Only the first column in
        /// error is reported, and it is reported by throwing.
        /// </summary>
        private static void ValidateAssetData(DataRow assetRow, IDataMetadata dataMetadata, ValuationComponentDescriptor component)
        {
            dataMetadata.ApplyAllValidations(assetRow);
            var columnsInError = assetRow.GetColumnsInError();
            if (columnsInError.Length > 0)
            {
                var error = assetRow.GetColumnError(columnsInError[0]);
                var message = string.Format("The asset with asset ID: '{0}' in asset category: '{1}' and component: '{2}' has validation error: {3}.", AssetDataRowHelper.GetAssetID(assetRow), dataMetadata.TableName, component.ComponentName, error);
                throw new Exception(message);
            }
        }

        //Used to check the situation where asset disposed dates are earlier than the asset valuation date or asset acquisition date

        private static void CheckDisposedData(DataRow assetRow, IDataMetadata dataMetadata, ValuationComponentDescriptor component, DisposedAsset disposedAsset, DateTime statementDate)
        {
            var acqDate = DateTime.MinValue;
            var valDate = DateTime.MinValue;

            // Check disposal date only in appropriate financial year
            if (!DateTimeHelper.IsBetween(disposedAsset.DisposalDate, FinancialYearHelper.Instance.GetFinancialYearStartDate(statementDate), FinancialYearHelper.Instance.GetFinancialYearEndDate(statementDate)))
            {
                return;
            }

            // Holds the "assetID" column value, which the error message uses.
            var uniqueId = assetRow.GetPropertyValue<String>("assetID");

            if (dataMetadata.ContainsField(component.AcqusitionDate))
            {
                acqDate = assetRow.GetPropertyValue<DateTime>(component.AcqusitionDate, DateTime.MinValue);
            }

            if (dataMetadata.ContainsField(component.ValuationDate))
            {
                valDate = assetRow.GetPropertyValue<DateTime>(component.ValuationDate, DateTime.MinValue);
            }

            // Missing columns or values stay at DateTime.MinValue, so the other date decides. If
            // both are missing, no disposal date is earlier than the minimum and nothing throws.
            var maxDate = acqDate <= valDate ? valDate : acqDate;

            if (maxDate.Date > disposedAsset.DisposalDate.Date)
            {
                var message = string.Format("The asset with asset ID: '{0}' in asset category: '{1}' and component: '{2}' has invalid disposed date.", uniqueId, dataMetadata.TableName, component.ComponentName);
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Returns the row's acquisition date, except for some split children. For those it returns
        /// the parent's disposal date when that date is later, or DateTime.MinValue when the child
        /// has no archive and only a Close 2 RV. For example, a child dated 1 January whose parent
        /// was disposed on 15 March gets 15 March.
        /// </summary>
        private static DateTime GetAcqDate(DataRow assetRow, ValuationComponentDescriptor component, ISplitMergeAssociationManager splitMergeAssociationManager, IAssetDisposalManager disposalManager, IAssetCategoryMetadata assetCategory, DataRow[] archivesRows, ValuationPeriodDataSet.ValuationPeriod_DataRow valuationPeriodData, DataRow[] splitMergeArchives, string componentAcqType)
        {
            //If acquistion date is null then return invalid date

            if (assetRow[component.AcqusitionDate] == null || assetRow[component.AcqusitionDate] == DBNull.Value)
                return InvalidAcqDate;

            DateTime acqDate = (DateTime)assetRow[component.AcqusitionDate];

            //Created asset from splitting
            if (splitMergeAssociationManager.IsAddedDueToSplit(assetCategory.Identifier,
                    AssetDataRowHelper.GetUniqueID(assetRow), null, componentAcqType))
            {
                var splitData = splitMergeAssociationManager.GetSplitData(assetCategory.Identifier,
                    AssetDataRowHelper.GetUniqueID(assetRow));
                if (splitMergeArchives == null || !splitMergeArchives.Any())
                {
                    //If old data is not in archive because recon is being run for an asset for multiple FY's on and off and thus there is no archive
                    if (valuationPeriodData != null && valuationPeriodData.IsopenRVNull() && valuationPeriodData.close1RV == 0 && valuationPeriodData.close2RV != 0)
                    {
                        return DateTime.MinValue;
                    }
                }

                // The null-conditional operator leaves archive null when there are no split/merge
                // archives.
                var archive = splitMergeArchives?.FirstOrDefault(a => a.GetPropertyValue<DateTime>("_Timestamp") == splitData.associationDate);

                if (archive != null && splitMergeArchives != null && splitMergeArchives.Any())
                {
                    // A split child whose split archive lacks an acquisition date keeps its own
                    // row date.
                    if (archive[component.AcqusitionDate] == null || archive[component.AcqusitionDate] == DBNull.Value)
                    {
                        return acqDate;
                    }
                }
                else if (valuationPeriodData == null)
                {
                    return acqDate;
                }
                else if (valuationPeriodData.IsopenRVNull() && valuationPeriodData.close1RV != 0)
                {
                    //If a new asset was split - then this should be done..
                    var acqType = assetRow.GetPropertyValue<string>(component.AcqusitionType);
                    if (String.IsNullOrEmpty(acqType) || (acqType != "Asset Split" && acqType != "Asset Merge"))
                    {
                        return acqDate;
                    }
                }

                //Check if the created asset was by splitting..if so - then acquired date should be set as parent disposal date
                var parentUniqueId = splitData.parentUniqueID;
                // The parent must have a disposal record here, because its DisposalDate is read
                // without a null check.
                var disposalRecord = disposalManager.GetDisposedAssetRecord(assetCategory.Identifier, parentUniqueId);
                var splitDate = disposalRecord.DisposalDate;

                //Only update acquisition date if old
                if (acqDate < splitDate)
                {
                    return splitDate;
                }
            }

            return acqDate;
        }

        /// <summary>
        /// Inclusive at both ends and compares full date-times, so a time on endDate's day that is
        /// later than endDate falls outside.
        /// </summary>
        protected bool DateInPeriod(DateTime date)
        {
            return startDate <= date && date <= endDate;
        }
    }
}
