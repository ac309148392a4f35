/*
 * Models one capital-work treatment on one component of one asset, using two working copies of the
 * asset row. One copy holds the asset as at the treatment date and the other holds the proposed
 * values after the treatment. Setting both Component and TreatmentDate, in either order, runs
 * SetAssetRows, which stamps the dates into both copies, reads the current figures and starts the
 * proposed chain. Input edits are written into the proposed row and cascade through ProposedRV and
 * ProposedURR, while WDV, DD and residual are read back from that row. Self-validation rulesets
 * named after properties supply the DevExpress and IDataErrorInfo error lookups.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using Cysalix.Common.Util;
using DevExpress.XtraEditors.DXErrorProvider;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.CapitalWork.DisposalPercentage;
using MyData.Components.Helpers;
using MyData.Components.ValuationPeriod;
using MyData.Metadata;
using FinancialYearHelper = MyData.Components.ValuationPeriod.FinancialYearHelper;
using DisposalOption = MyData.Components.CapitalWork.DisposalPercentage.DisposalOption;
using Cysalix.Data.Entity.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace MyData.Components.CapitalWork.Model
{
    /// <summary>
    /// HasSelfValidation makes the Enterprise Library validator run the SelfValidation methods
    /// below. Each ruleset, like each NotNullValidator ruleset, carries the name of the property it
    /// checks.
    /// </summary>
    [HasSelfValidation]
    public class CapitalWorkRecord : ICapitalWorkRecord, ISupportValidation, IDXDataErrorInfo, IDataErrorInfo, INotifyPropertyChanged
    {
        /// <summary>
        /// Used only by ValidateTreatmentDate to find the latest valuation date across the
        /// category's valued components.
        /// </summary>
        private readonly IAssetCategoryMetadata _assetCategoryMetadata;
        private readonly string _assetId;
        /// <summary>
        /// Metadata of the asset row's table, used to copy rows and to look up a field's
        /// description for error messages.
        /// </summary>
        private readonly IDataMetadata _dataMetadata;
        private ValuationComponentDescriptor _component;
        private DateTime _treatmentDate;
        private string _treatmentJobNo;

        /// <summary>
        /// Copy whose period end date is set to the treatment date; the current (as-of) figures are
        /// read from it, and proposed edits never touch it.
        /// </summary>
        public DataRow AsOfTreatmentDateAssetRow { get; private set; }
        /// <summary>
        /// Copy that receives every proposed edit; proposed WDV, DD and residual are never computed
        /// here but read back from this row after their inputs are written.
        /// </summary>
        public DataRow ProposedAssetRow { get; private set; }
        /// <summary>
        /// The row passed in; apart from the allowEqual setting it is only read, for the category's
        /// latest valuation date.
        /// </summary>
        public DataRow AssetRow { get; private set; }
        /// <summary>
        /// Rejects a row whose table has no DataMetadata or whose metadata yields no DataTable,
        /// because CopyRow needs that metadata to build the two working copies.
        /// </summary>
        public CapitalWorkRecord(DataRow assetRow, IAssetCategoryMetadata assetCategoryMetadata)
        {
            if (assetRow == null)
            {
                throw new ArgumentException("Asset item cannot be empty", "assetRow");
            }

            if (assetCategoryMetadata == null)
            {
                throw new ArgumentException("Asset category meta data cannot be bull or empty", "assetCategoryMetadata");
            }

            _dataMetadata = DataMetadata.GetMetadata(assetRow.Table);
            if (_dataMetadata == null)
            {
                throw new ArgumentException("Asset must be an asset record created by DataMetadata", "assetRow");
            }

            if (_dataMetadata.ToDataTable() == null)
            {
                throw new ArgumentException("Asset must be an asset record created by DataMetadata", "assetRow");
            }
            _assetCategoryMetadata = assetCategoryMetadata;

            // Accepting the fresh copies makes them the baseline, so the RejectChanges calls in
            // the Component and TreatmentDate setters return to these copied asset values rather
            // than to an empty row.
            AsOfTreatmentDateAssetRow = CopyRowHelper.CopyRow(assetRow, _dataMetadata);
            ProposedAssetRow = CopyRowHelper.CopyRow(assetRow, _dataMetadata);
            AsOfTreatmentDateAssetRow.AcceptChanges();
            ProposedAssetRow.AcceptChanges();
            AssetRow = assetRow;
            DataSetHelper.SetPropertyValue(AssetRow, "allowEqual", "false");
            _assetId = AssetDataRowHelper.GetAssetID(assetRow);
        }

        public string AssetID { get { return _assetId; } }

        [NotNullValidator(Ruleset = "Component", MessageTemplate = "Can not be empty")]
        public ValuationComponentDescriptor Component
        {
            get { return _component; }
            set
            {
                // Reassigning the current descriptor does nothing, so rows and disposal inputs are
                // not reset.
                if (_component == value)
                {
                    return;
                }
                _component = value;
                // Disposal percentages entered for the previous component are cleared through the
                // fields, so no change notification is raised for them; SetAssetRows then
                // recomputes ProposedRV with these zeros.
                _disposal = 0;
                _wdvDisposalPercentage = 0;
                // Rejecting both rows discards values written for the previous component before
                // SetAssetRows repopulates them under the new component's columns.
                AsOfTreatmentDateAssetRow.RejectChanges();
                ProposedAssetRow.RejectChanges();
                SetAssetRows();

                FirePropertyChanged("Component");
            }
        }

        public DateTime TreatmentDate
        {
            get { return _treatmentDate; }
            // No equality guard: every assignment, even of the same date, reverts the proposed row
            // and discards proposed edits already written to it. The as-of row is not rejected
            // because SetAssetRows overwrites its period end date anyway.
            set
            {
                _treatmentDate = value;
                ProposedAssetRow.RejectChanges();
                SetAssetRows();

                FirePropertyChanged("TreatmentDate");
            }
        }

        /// <summary>
        /// Nothing runs until a treatment date is set. The as-of row's date is written before
        /// updateCurrentValue reads its figures, and the proposed row's dates are written before
        /// the proposed chain is recalculated.
        /// </summary>
        private void SetAssetRows()
        {
            // DateTime.MinValue is the unset default of _treatmentDate.
            if (_treatmentDate == DateTime.MinValue)
            {
                return;
            }

            DataSetHelper.SetPropertyValue(AsOfTreatmentDateAssetRow, "valuationPeriodEndDate", _treatmentDate);
            updateCurrentValue();
            if (Component != null)
            {
                DataSetHelper.SetPropertyValue(ProposedAssetRow, Component.ValuationDate, _treatmentDate);
            }
            DataSetHelper.SetPropertyValue(ProposedAssetRow, "valuationPeriodEndDate", _treatmentDate);
            // NaN never compares equal, not even to NaN, so the next assignment to ProposedRV and
            // ProposedURR always passes their equality guards. Each value is then written into the
            // reverted proposed row and its cascade runs.
            _proposedRv = double.NaN;
            _proposedUrr = double.NaN;
            // RV goes first because its cascade sets URR, which re-reads WDV; WDV and residual are
            // then read once more in case RV ended up unchanged.
            updateProposedRV();
            updateProposedWDV();
            updateProposedResidual();
        }

        /// <summary>
        /// Construction date read from the proposed row in updateCurrentValue; it is the baseline
        /// ValidateDateBuilt compares against.
        /// </summary>
        private DateTime _dateBuilt;
        public DateTime DateBuilt { get { return _dateBuilt; } }

        private DateTime _proposedDateBuilt;
        public DateTime ProposedDateBuilt
        {
            get { return _proposedDateBuilt; }
            // No equality guard. The date is written to the component's construction date column
            // only when a Component is set, and updateCurrentValue resets it to DateBuilt.
            set
            {
                _proposedDateBuilt = value;
                if (Component != null)
                {
                    DataSetHelper.SetPropertyValue(ProposedAssetRow, Component.ConstructionDate, _proposedDateBuilt);
                }
                FirePropertyChanged("ProposedDateBuilt");
            }
        }

        public string TreatmentJobNo
        {
            get { return _treatmentJobNo; }
            set
            {
                _treatmentJobNo = value;
                FirePropertyChanged("TreatmentJobNo");
            }
        }

        /// <summary>
        /// NotNullValidator fails only on null; an empty string passes.
        /// </summary>
        [NotNullValidator(Ruleset = "TreatmentName", MessageTemplate = "Can not be empty")]
        public string TreatmentName { get; set; }

        [NotNullValidator(Ruleset = "TreatmentType", MessageTemplate = "Can not be empty")]
        public string TreatmentType { get; set; }

        /// <summary>
        /// Requires Component to be set, since Description is read without a null check.
        /// </summary>
        public string ComponentName { get { return Component.Description; } }

        private string _currentPatternName;
        public string CurrentPatternName { get { return _currentPatternName; } }

        private string _newPatternName;
        public string NewPatternName
        {
            get { return _newPatternName; }
            // Only an actual change writes the pattern into the proposed row and re-reads WDV and
            // DD from it.
            set
            {
                if (_newPatternName != value)
                {
                    _newPatternName = value;
                    updateNewValuationPattern_For_ProposedAssetRow();
                    FirePropertyChanged("NewPatternName");
                }
            }
        }


        private double _totalCapEx;
        public double TotalCapEx
        {
            get { return _totalCapEx; }
            // Feeds only Expense and validation; it triggers no recalculation.
            set
            {
                if (_totalCapEx == value)
                {
                    return;
                }
                _totalCapEx = value;
                FirePropertyChanged("TotalCapEx");
            }
        }

        private double _capitalAddition;
        public double CapitalAddition
        {
            get { return _capitalAddition; }
            // A changed addition recomputes ProposedRV, which adds it to the as-of RV.
            set
            {
                if (_capitalAddition == value)
                {
                    return;
                }
                _capitalAddition = value;
                updateProposedRV();
                FirePropertyChanged("CapitalAddition");
            }
        }
        /// <summary>
        /// For example, 500 total and 200 capitalised give 300 expensed; ValidateExpense flags a
        /// negative result.
        /// </summary>
        public double Expense { get { return TotalCapEx - CapitalAddition; } }

        public DateTime OperationalTimeStamp { get; set; }
        /// <summary>
        /// Setting this raises no notification and triggers no recalculation; DisposalRV and
        /// DisposalWDV read it when next evaluated.
        /// </summary>
        public DisposalOption SelectedDisposalOption { get; set; }

        private double _currentNetworkMeasure;
        public double CurrentNetworkMeasure { get { return _currentNetworkMeasure; } }

        private double _disposal;
        public double Disposal
        {
            get { return _disposal; }
            // No equality guard, so every assignment recomputes ProposedRV. ValidateDisposal
            // expects a percentage from 0 to 100.
            set
            {
                _disposal = value;
                updateProposedRV();
                FirePropertyChanged("Disposal");
            }
        }
        
        private double _wdvDisposalPercentage;
        public double WdvDisposalPercentage
        {
            get { return _wdvDisposalPercentage; }
            // Read only by DisposalWDV and validation; it starts no recalculation.
            set
            {
                _wdvDisposalPercentage = value;
                
                FirePropertyChanged("WdvDisposalPercentage");
            }
        }

        /// <summary>
        /// True only when the row's table has a column named by the component's unit. Otherwise the
        /// network measure defaults to 1, so URR equals RV.
        /// </summary>
        public bool ComponentUsesNetworkMeasure
        {
            get
            {
                if (Component == null)
                {
                    return false;
                }
                return AsOfTreatmentDateAssetRow.Table.Columns.Contains(Component.Unit);
            }
        }
        private double _newNetworkMeasure;
        public double NewNetworkMeasure
        {
            get { return _newNetworkMeasure; }
            // A changed measure recomputes ProposedURR as ProposedRV divided by this value.
            set
            {
                if (_newNetworkMeasure != value)
                {
                    _newNetworkMeasure = value;
                    updateProposedURR();
                    FirePropertyChanged("NewNetworkMeasure");
                }
            }
        }

        private string _currentCondition;
        public string CurrentCondition { get { return _currentCondition; } }

        private string _newCondition;
        public string NewCondition
        {
            get { return _newCondition; }
            // Only an actual change writes the condition into the proposed row's Spi column and
            // re-reads WDV and DD.
            set
            {
                if (_newCondition != value)
                {
                    _newCondition = value;
                    updateNewCondition_For_ProposedAssetRow();
                    FirePropertyChanged("NewCondition");
                }
            }
        }

        /// <summary>
        /// The as-of figures below are read-only snapshots filled by updateCurrentValue from the
        /// as-of row.
        /// </summary>
        private double _asOfTreatmentDateRv;
        public double AsOfTreatmentDate_RV { get { return _asOfTreatmentDateRv; } }

        private double _asOfTreatmentDateWdv;
        public double AsOfTreatmentDate_WDV { get { return _asOfTreatmentDateWdv; } }

        private double _asOfTreatmentDateAccDep;
        public double AsOfTreatmentDate_AccDep { get { return _asOfTreatmentDateAccDep; } }

        private double _asOfTreatmentDateUrr;
        public double AsOfTreatmentDate_URR { get { return _asOfTreatmentDateUrr; } }

        private double _asOfTreatmentDateUl;
        public double AsOfTreatmentDate_UL { get { return _asOfTreatmentDateUl; } }

        private double _asOfTreatmentDateDd;
        public double AsOfTreatmentDate_DD { get { return _asOfTreatmentDateDd; } }

        private double _asOfTreatmentDateResidualPercentage;
        public double AsOfTreatmentDate_ResidualPercentage { get { return _asOfTreatmentDateResidualPercentage; } }

        private double _asOfTreatmentDateResidual;
        public double AsOfTreatmentDate_Residual { get { return _asOfTreatmentDateResidual; } }

        /// <summary>
        /// Loads current figures and resets the proposed inputs to the values in the proposed row.
        /// Most are assigned through fields so their setters do not write back into the row or
        /// start the RV cascade.
        /// </summary>
        private void updateCurrentValue()
        {
            if (Component == null)
            {
                _asOfTreatmentDateRv = 0;
                _asOfTreatmentDateWdv = 0;
                _asOfTreatmentDateUrr = 0;
                _asOfTreatmentDateUl = 0;
                _asOfTreatmentDateDd = 0;
                _asOfTreatmentDateResidualPercentage = 0;
                _asOfTreatmentDateResidual = 0;
                _currentCondition = null;
                // Measure 1 rather than 0 keeps the disposal formulas from taking their
                // zero-measure branch.
                _currentNetworkMeasure = 1;
                _currentPatternName = null;
            }
            else
            {
                _asOfTreatmentDateRv = DataSetHelper.GetPropertyValue(AsOfTreatmentDateAssetRow, Component.RV, (double)0);
                _asOfTreatmentDateWdv = DataSetHelper.GetPropertyValue(AsOfTreatmentDateAssetRow, Component.WDV, (double)0);
                // Accumulated depreciation is derived, not read; for example, RV 1000 minus WDV
                // 600 gives 400.
                _asOfTreatmentDateAccDep = _asOfTreatmentDateRv - _asOfTreatmentDateWdv;
                _asOfTreatmentDateUrr = DataSetHelper.GetPropertyValue(AsOfTreatmentDateAssetRow, Component.URR, (double)0);
                _asOfTreatmentDateUl = DataSetHelper.GetPropertyValue(AsOfTreatmentDateAssetRow, Component.UL, (double)0);
                _asOfTreatmentDateDd = DataSetHelper.GetPropertyValue(AsOfTreatmentDateAssetRow, Component.DailyDepreciation, (double)0);
                _asOfTreatmentDateResidualPercentage = DataSetHelper.GetPropertyValue(AsOfTreatmentDateAssetRow, Component.ResidualPercentage, (double)0);
                _asOfTreatmentDateResidual = DataSetHelper.GetPropertyValue(AsOfTreatmentDateAssetRow, Component.ResidualValue, (double)0);
                _currentCondition = DataSetHelper.GetPropertyValue(AsOfTreatmentDateAssetRow, Component.Spi, (String)null);
                _currentNetworkMeasure = ComponentUsesNetworkMeasure ? DataSetHelper.GetPropertyValue(AsOfTreatmentDateAssetRow, Component.Unit, (double)0) : 1;
                // Assigned through the property, so a differing value is written back to the Spi
                // column and WDV and DD are re-read.
                NewCondition = DataSetHelper.GetPropertyValue(ProposedAssetRow, Component.Spi, (String)null);
                _proposedUl = DataSetHelper.GetPropertyValue(ProposedAssetRow, Component.UL, (double)0);
                _proposedResidualPercentage = DataSetHelper.GetPropertyValue(ProposedAssetRow, Component.ResidualPercentage, (double)0);
                // The new measure starts equal to the current one, so URR changes only if the user
                // edits it.
                _newNetworkMeasure = _currentNetworkMeasure;

                _currentPatternName = DataSetHelper.GetPropertyValue(AsOfTreatmentDateAssetRow, Component.Pattern, (String)null);
                _newPatternName = DataSetHelper.GetPropertyValue(ProposedAssetRow, Component.Pattern, (String)null);

                _dateBuilt = DataSetHelper.GetPropertyValue<DateTime>(ProposedAssetRow, Component.ConstructionDate);
                // With the proposed date equal to the existing one, ValidateDateBuilt reports
                // nothing until the user changes it.
                _proposedDateBuilt = _dateBuilt;
            }

            // Notifications are raised in both branches so bound views refresh after a reset.
            FirePropertyChanged("AsOfTreatmentDate_RV");
            FirePropertyChanged("AsOfTreatmentDate_WDV");
            FirePropertyChanged("AsOfTreatmentDate_URR");
            FirePropertyChanged("AsOfTreatmentDate_UL");
            FirePropertyChanged("AsOfTreatmentDate_DD");
            FirePropertyChanged("AsOfTreatmentDate_ResidualPercentage");
            FirePropertyChanged("AsOfTreatmentDate_Residual");
            FirePropertyChanged("CurrentCondition");
            FirePropertyChanged("CurrentNetworkMeasure");
            FirePropertyChanged("NewCondition");
            FirePropertyChanged("ProposedUL");
            FirePropertyChanged("ProposedResidualPercentage");
            FirePropertyChanged("NewNetworkMeasure");
            FirePropertyChanged("CurrentPatternName");
            FirePropertyChanged("NewPatternName");
        }
        private double _proposedRv;

        public double ProposedRV
        {
            get { return _proposedRv; }
            // The UI can also assign this directly, overriding the formula until updateProposedRV
            // next runs. A changed value is written to the RV column, then URR, residual, DD and
            // accumulated depreciation follow from it.
            set
            {
                if (_proposedRv == value)
                {
                    return;
                }
                _proposedRv = value;
                if (Component != null)
                {
                    DataSetHelper.SetPropertyValue(ProposedAssetRow, Component.RV, _proposedRv);
                }
                updateProposedURR();
                updateProposedResidual();
                updateProposedDD();
                updateProposedAccDep();
                FirePropertyChanged("ProposedRV");
            }
        }

        private double _proposedUrr;
        public double ProposedURR
        {
            get { return _proposedUrr; }
            // A changed value is written to the URR column, then WDV and accumulated depreciation
            // are refreshed from the row.
            set
            {
                if (_proposedUrr == value)
                {
                    return;
                }
                _proposedUrr = value;
                if (Component != null)
                {
                    DataSetHelper.SetPropertyValue(ProposedAssetRow, Component.URR, _proposedUrr);
                }
                updateProposedWDV();
                FirePropertyChanged("ProposedURR");
            }
        }

        private double _proposedWdv;
        /// <summary>
        /// Updated only as a side effect of other setters; the class raises no PropertyChanged
        /// under this name or for AccDep and DD.
        /// </summary>
        public double ProposedWDV { get { return _proposedWdv; } }

        private double _proposedAccDep;
        public double ProposedAccDep { get { return _proposedAccDep; } }

        private double _proposedDd;
        public double ProposedDD { get { return _proposedDd; } }

        public double DisposalRV
        {
            // Full disposal removes the whole as-of RV. Partial disposal takes Disposal percent of
            // RV, or of RV less residual unless the proposed residual percentage is exactly 100.
            // For example, 25 percent, RV 1000 and residual 100 give 225, or 250 at 100 percent
            // residual. A zero current network measure gives 0.
            get
            {
                if (SelectedDisposalOption == DisposalOption.Full)
                {
                    return AsOfTreatmentDate_RV;
                }
                if (_proposedResidualPercentage == 100)
                {
                    return CurrentNetworkMeasure == 0 ? 0 : ((Disposal / 100) * AsOfTreatmentDate_RV);
                }
                return CurrentNetworkMeasure == 0
                           ? 0
                           : ((Disposal / 100) * (AsOfTreatmentDate_RV - AsOfTreatmentDate_Residual));
            }
        }

        public double DisposalWDV
        {
            // Full disposal removes the whole as-of WDV. At exactly 100 percent proposed residual
            // it takes Disposal percent of WDV, for example 25 percent of 600 gives 150. Otherwise
            // it takes WdvDisposalPercentage of WDV less residual, for example 50 percent of (600
            // minus 100) gives 250.
            get
            {
                if (SelectedDisposalOption == DisposalOption.Full)
                {
                    return AsOfTreatmentDate_WDV;
                }
                if (_proposedResidualPercentage == 100)
                {
                    return CurrentNetworkMeasure == 0 ? 0 : ((Disposal / 100) * AsOfTreatmentDate_WDV);
                }
                return CurrentNetworkMeasure == 0
                           ? 0
                           : ((WdvDisposalPercentage / 100) * (AsOfTreatmentDate_WDV - AsOfTreatmentDate_Residual));
            }
        }

        private double _proposedUl;
        public double ProposedUL
        {
            get { return _proposedUl; }
            // A changed life is written to the UL column, then WDV and DD are re-read from the
            // proposed row.
            set
            {
                if (_proposedUl == value)
                {
                    return;
                }
                _proposedUl = value;
                if (Component != null)
                {
                    DataSetHelper.SetPropertyValue(ProposedAssetRow, Component.UL, _proposedUl);
                }
                updateProposedWDV();
                updateProposedDD();
                FirePropertyChanged("ProposedUL");
            }
        }

        private double _proposedResidualPercentage;
        public double ProposedResidualPercentage
        {
            get { return _proposedResidualPercentage; }
            // A changed percentage is written to the row, then residual and WDV are re-read.
            // ProposedRV is not recalculated here, so DisposalRV's 100 percent branch applies from
            // the next RV recomputation.
            set
            {
                if (_proposedResidualPercentage == value)
                {
                    return;
                }
                _proposedResidualPercentage = value;
                if (Component != null)
                {
                    DataSetHelper.SetPropertyValue(ProposedAssetRow, Component.ResidualPercentage,
                                                   _proposedResidualPercentage);
                }
                updateProposedResidual();
                updateProposedWDV();
                FirePropertyChanged("ProposedResidualPercentage");
            }
        }

        private double _proposedResidual;
        public double ProposedResidual { get { return _proposedResidual; } }

        /// <summary>
        /// For example, as-of RV 1000 plus addition 200 minus disposal 225 gives 975. The
        /// ProposedRV setter then propagates that value.
        /// </summary>
        private void updateProposedRV()
        {
            ProposedRV = AsOfTreatmentDate_RV + CapitalAddition - DisposalRV;
        }

        /// <summary>
        /// WDV is read back from the proposed row rather than computed, then accumulated
        /// depreciation is recalculated against it.
        /// </summary>
        private void updateProposedWDV()
        {
            _proposedWdv = Component == null ? 0 : DataSetHelper.GetPropertyValue<double>(ProposedAssetRow, Component.WDV);
            updateProposedAccDep();
        }

        private void updateNewCondition_For_ProposedAssetRow()
        {
            if (Component != null)
            {
                DataSetHelper.SetPropertyValue(ProposedAssetRow, Component.Spi, NewCondition);
            }
            updateProposedWDV();
            updateProposedDD();
        }

        private void updateNewValuationPattern_For_ProposedAssetRow()
        {
            if (Component != null)
            {
                DataSetHelper.SetPropertyValue(ProposedAssetRow, Component.Pattern, NewPatternName);
            }
            updateProposedWDV();
            updateProposedDD();
        }

        private void updateProposedDD()
        {
            _proposedDd = Component == null ? 0 : DataSetHelper.GetPropertyValue<double>(ProposedAssetRow, Component.DailyDepreciation);
        }

        private void updateProposedAccDep()
        {
            // For example, proposed RV 975 and WDV 700 give 275.
            _proposedAccDep = Component == null ? 0 : _proposedRv - _proposedWdv;
        }

        private void updateProposedResidual()
        {
            _proposedResidual = Component == null ? 0 : DataSetHelper.GetPropertyValue<double>(ProposedAssetRow, Component.ResidualValue);
        }

        /// <summary>
        /// For example, RV 975 over a measure of 5 gives URR 195. A zero measure yields 0 instead
        /// of an infinite result.
        /// </summary>
        private void updateProposedURR()
        {
            ProposedURR = NewNetworkMeasure == 0 ? 0 : (ProposedRV / NewNetworkMeasure);
        }

        /// <summary>
        /// DevExpress object-level error: the same count summary as Error.
        /// </summary>
        public void GetError(ErrorInfo info)
        {
            info.ErrorText = Error;
        }

        /// <summary>
        /// Every property error is reported to DevExpress as Critical, whatever its text.
        /// </summary>
        public void GetPropertyError(string propertyName, ErrorInfo info)
        {
            info.ErrorText = SupportValidationHelper.GetPropertyError(this, propertyName);
            info.ErrorType = ErrorType.Critical;
        }

        /// <summary>
        /// IDataErrorInfo lookup; the column name is passed to SupportValidationHelper as the
        /// property name.
        /// </summary>
        public string this[string columnName]
        {
            get { return SupportValidationHelper.GetPropertyError(this, columnName); }
        }

        public string Error
        {
            get
            {
                // For example, three messages give "There are 3 error(s)", and none gives an empty
                // string.
                var count = ErrorMessages.Count();
                return count == 0 ? string.Empty : string.Format("There are {0} error(s)", count);
            }
        }

        public bool IsValid { get { return SupportValidationHelper.IsValid(this); } }
        public IEnumerable<string> ErrorMessages { get { return SupportValidationHelper.GetErrorMessages(this); } }
        /// <summary>
        /// The first two checks each return on failure, so a future date is never also reported as
        /// outside the financial year.
        /// </summary>
        [SelfValidation(Ruleset = "TreatmentDate")]
        protected void ValidateTreatmentDate(ValidationResults results)
        {
            // Comparing with the end of today lets any time on today's date pass.
            if (_treatmentDate > DateTimeHelper.ToEndOfDay(DateTime.Today))
            {
                results.AddResult(new ValidationResult("Treatment Date cannot be later than today's date", this,
                                                       "TreatmentDate", string.Empty, null));
                return;
            }

            if (!FinancialYearHelper.Instance.WithInFinancialYear(_treatmentDate))
            {
                results.AddResult(new ValidationResult("Treatment Date has to be within the current financial year", this,
                                                       "TreatmentDate", string.Empty, null));
                return;
            }

            if (Component != null)
            {
                // Any column error on the as-of row's valuation date column is reported, with the
                // field's description replaced by "Treatment Date".
                var error = AsOfTreatmentDateAssetRow.GetColumnError(Component.ValuationDate);
                if (!string.IsNullOrEmpty(error))
                {
                    var assetFieldItem = _dataMetadata.GetFieldItem(Component.ValuationDate);
                    error = error.Replace(assetFieldItem.Description, "Treatment Date");
                    results.AddResult(new ValidationResult(error, this, "TreatmentDate", string.Empty, null));
                }

                var latestComponentValDate = DataSetHelper.GetPropertyValue<DateTime>(AsOfTreatmentDateAssetRow, _component.ValuationDate);
                var latestCategoryValDate = AssetCategoryMetadata.GetLatestValDateFromValuedComponents(AssetRow, _assetCategoryMetadata);
                // Only the component's own latest valuation date is compared, but the message
                // quotes whichever of the component and category dates is later.
                if (latestComponentValDate >= _treatmentDate)
                {
                    results.AddResult(new ValidationResult(
                        string.Format("Treatment valuation date must be later than date: ({0}).",
                            latestComponentValDate > latestCategoryValDate
                                ? latestComponentValDate.ToShortDateString()
                                : latestCategoryValDate.ToShortDateString()),
                            this, "TreatmentDate", string.Empty, null));
                }
            }
        }

        [SelfValidation(Ruleset = "ProposedDateBuilt")]
        protected void ValidateDateBuilt(ValidationResults results)
        {
            // An unchanged date is accepted. Otherwise both checks below run, so one value can add
            // two results.
            if (_dateBuilt == _proposedDateBuilt)
            {
                return;
            }

            if (_proposedDateBuilt < _dateBuilt)
            {
                results.AddResult(new ValidationResult("Proposed Date Built cannot be before than existing date built",
                                                       this, "ProposedDateBuilt", string.Empty, null));
            }

            if (_proposedDateBuilt > _treatmentDate)
            {
                results.AddResult(new ValidationResult(
                    "Proposed Date Built cannot be later than treatment date",
                    this, "ProposedDateBuilt", string.Empty, null));
            }
        }

        [SelfValidation(Ruleset = "TotalCapEx")]
        protected void ValidateTotalCapExForPositive(ValidationResults results)
        {
            if (_totalCapEx < 0)
            {
                results.AddResult(new ValidationResult("Total Capital Expense cannot be negative.", this,
                                                       "TotalCapEx", string.Empty, null));
            }
        }

        [SelfValidation(Ruleset = "CapitalAddition")]
        protected void ValidateCapitalAdditionForPositive(ValidationResults results)
        {
            if (_capitalAddition < 0)
            {
                results.AddResult(new ValidationResult("Capital Addition cannot be negative.", this,
                                                       "CapitalAddition", string.Empty, null));
            }
        }

        [SelfValidation(Ruleset = "Expense")]
        protected void ValidateExpense(ValidationResults results)
        {
            // For example, 100 total against 150 capitalised gives minus 50 and fails.
            if (TotalCapEx - CapitalAddition < 0)
            {
                results.AddResult(new ValidationResult("Expensed cannot be negative.", this, "Expense", string.Empty, null));
            }
        }

        [SelfValidation(Ruleset = "WdvDisposalPercentage")]
        protected void ValidateWdvDisposalPercentage(ValidationResults results)
        {
            // Both bounds are inclusive; 0 and 100 pass.
            if (_wdvDisposalPercentage < 0 || _wdvDisposalPercentage > 100)
            {
                results.AddResult(new ValidationResult(string.Format("Wdv Disposal % must be within the range from 0 to 100"), this, "WdvDisposalPercentage", string.Empty, null));
            }
        }

        [SelfValidation(Ruleset = "ProposedResidualPercentage")]
        protected void ValidateResidualPercentage(ValidationResults results)
        {
            if (_proposedResidualPercentage < 0 || _proposedResidualPercentage > 100)
            {
                results.AddResult(new ValidationResult("Residual Percentage must be within the range from 0 to 100", this, "ProposedResidualPercentage", string.Empty, null));
            }
        }

        [SelfValidation(Ruleset = "Disposal")]
        protected void ValidateDisposal(ValidationResults results)
        {
            if (_disposal < 0 || _disposal > 100)
            {
                results.AddResult(new ValidationResult(string.Format("Disposal % must be within the range from 0 to 100"), this, "Disposal", string.Empty, null));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged only when a handler is attached.
        /// </summary>
        protected internal void FirePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
