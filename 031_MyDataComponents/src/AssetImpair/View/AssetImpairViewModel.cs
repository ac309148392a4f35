/*
 * Wraps one valuation component for the impairment form, reading every figure from one of two
 * presenter-held rows: the current row is only read, and the impaired row is edited. Column names
 * come from the component descriptor, so a component without a given field reads the type's
 * default and ignores writes to it. Each edit to condition, useful life, residual percentage or
 * impairment date revalues the impaired row and raises one change for all properties, so the
 * derived values, Status and TabImage refresh together. Validation runs through the
 * self-validation methods, one ruleset per property.
 */
using System;
using System.Data;
using System.Drawing;
using Cysalix.Common.Util;
using Cysalix.Controls.Toolkit;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using MyData.Components.AssetImpair.View.Model;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;

namespace MyData.Components.AssetImpair.View
{
    /// <summary>
    /// One valuation component on the impairment form: its values now (the current record) and
    /// after the impairment (the impaired record). A new condition, useful life or residual
    /// percentage is written to the impaired record, which is then valued again at the impairment
    /// date. The tab shows whether the component is unchanged, changed, or not valid.
    /// </summary>
    [HasSelfValidation]
    public class AssetImpairViewModel : BaseViewDataWrapper, IAssetImpairViewModel
    {
        private readonly IAssetImpairMainPresenter _presenter;
        /// <summary>
        /// Starts at today; the impaired row is not revalued at construction, only when this date
        /// or an impaired input is set.
        /// </summary>
        private DateTime _impairmentDate;

        public AssetImpairViewModel(IAssetImpairMainPresenter presenter, ValuationComponentDescriptor component)
        {
            _presenter = presenter;
            Component = component;
            _impairmentDate = DateTime.Today;
        }

        /// <summary>
        /// Read through the presenter on every access, not cached, so view models that share a
        /// presenter all edit the one row it returns.
        /// </summary>
        public DataRow ImpairedRow
        {
            get { return _presenter.ImpairedRow; }
        }

        public IAssetCategoryMetadata AssetCategoryMetadata
        {
            get { return _presenter.AssetCategoryMetadata; }
        }

        public ValuationComponentDescriptor Component { get; private set; }

        public string PatternName
        {
            get { return current<string>(Component.Pattern); }
        }

        public DateTime CurrentValuationDate
        {
            get { return current<DateTime>(Component.ValuationDate); }
        }

        public DateTime ImpairmentDate
        {
            get { return _impairmentDate; }
            set
            {
                _impairmentDate = value;
                evaluate();
            }
        }

        public double CurrentUsefulLife { get { return current<double>(Component.UL); } }
        public string CurrentCondition { get { return current<string>(Component.Spi); } }
        public double CurrentResidualPercentage { get { return current<double>(Component.ResidualPercentage); } }
        public double CurrentReplacementValue { get { return current<double>(Component.RV); } }
        public double CurrentWrittenDownValue { get { return current<double>(Component.WDV); } }
        public double CurrentDailyDepreciation { get { return current<double>(Component.DailyDepreciation); } }
        public double CurrentResidualValue { get { return current<double>(Component.ResidualValue); } }
        public double CurrentAccumulatedDepreciation { get { return current<double>(Component.AD); } }
        public double CurrentRemainingUsefulLife { get { return current<double>(Component.RUL); } }

        public double ImpairedUsefulLife
        {
            get { return impaired<double>(Component.UL); }
            set { setImpaired(Component.UL, value); }
        }

        public string ImpairedCondition
        {
            get { return impaired<string>(Component.Spi); }
            set { setImpaired(Component.Spi, value); }
        }

        public double ImpairedResidualPercentage
        {
            get { return impaired<double>(Component.ResidualPercentage); }
            set { setImpaired(Component.ResidualPercentage, value); }
        }

        public double ImpairedReplacementValue { get { return impaired<double>(Component.RV); } }
        public double ImpairedWrittenDownValue { get { return impaired<double>(Component.WDV); } }
        public double ImpairedDailyDepreciation { get { return impaired<double>(Component.DailyDepreciation); } }
        public double ImpairedResidualValue { get { return impaired<double>(Component.ResidualValue); } }
        public double ImpairedAccumulatedDepreciation { get { return impaired<double>(Component.AD); } }
        public double ImpairedRemainingUsefulLife { get { return impaired<double>(Component.RUL); } }

        /// <summary>
        /// "Unchanged" while the condition, useful life and residual percentage are as they were,
        /// "Validation issue" when the new values are not valid, else "Modified".
        /// </summary>
        public string Status
        {
            get
            {
                // Only the three editable inputs are compared, not the derived values. The static
                // Equals treats two null conditions as equal and avoids a null dereference. The
                // doubles are compared exactly: a useful life changed from 10 to 12 and typed back
                // to 10 reads as unchanged again.
                if (Equals(ImpairedCondition, CurrentCondition) && ImpairedUsefulLife == CurrentUsefulLife
                    && ImpairedResidualPercentage == CurrentResidualPercentage)
                    return "Unchanged";
                return IsValid ? "Modified" : "Validation issue";
            }
        }

        public Image TabImage
        {
            get
            {
                // Any other status, which can only be "Validation issue", falls to the red image.
                switch (Status)
                {
                    case "Unchanged": return TabImages.UnchangedAssetYellowCircle;
                    case "Modified": return TabImages.ModifiedAssetGreenCircle;
                    default: return TabImages.ValidationIssueRedCircle;
                }
            }
        }

        /// <summary>
        /// Each rule has its own ruleset named after the property it checks, so one field can be
        /// validated on its own.
        /// </summary>
        [SelfValidation(Ruleset = "ImpairedUsefulLife")]
        protected void ValidateUsefulLife(ValidationResults results)
        {
            if (ImpairedUsefulLife <= 0)
                results.AddResult(new ValidationResult("Useful life must be greater than 0", this, "ImpairedUsefulLife", string.Empty, null));
        }

        [SelfValidation(Ruleset = "ImpairedResidualPercentage")]
        protected void ValidateResidualPercentage(ValidationResults results)
        {
            // Both bounds are inclusive: 0 and 100 pass, 100.5 fails.
            if (ImpairedResidualPercentage < 0 || ImpairedResidualPercentage > 100)
                results.AddResult(new ValidationResult("Residual % must be within the range 0 to 100", this, "ImpairedResidualPercentage", string.Empty, null));
        }

        [SelfValidation(Ruleset = "ImpairedWrittenDownValue")]
        protected void ValidateWrittenDownValue(ValidationResults results)
        {
            // Both sides are derived values, so this check is only meaningful after evaluate has
            // revalued the impaired row. For example, a current WDV of 5,000 against an impaired
            // one of 5,200 fails.
            if (ImpairedWrittenDownValue > CurrentWrittenDownValue)
                results.AddResult(new ValidationResult("An impairment can not raise the written down value", this, "ImpairedWrittenDownValue", string.Empty, null));
        }

        private T current<T>(string field)
        {
            // Gives default(T), 0 for doubles and null for strings, when the descriptor has no
            // field name or the row's table lacks that column, instead of reading a column that is
            // not there.
            return string.IsNullOrEmpty(field) || !_presenter.CurrentRow.Table.Columns.Contains(field) ? default(T) : _presenter.CurrentRow.GetPropertyValue<T>(field);
        }

        private T impaired<T>(string field)
        {
            return string.IsNullOrEmpty(field) || !ImpairedRow.Table.Columns.Contains(field) ? default(T) : ImpairedRow.GetPropertyValue<T>(field);
        }

        private void setImpaired(string field, object value)
        {
            // A write to a field the component or row does not have is dropped, and nothing is
            // revalued.
            if (string.IsNullOrEmpty(field) || !ImpairedRow.Table.Columns.Contains(field))
                return;
            // A null, which only the condition string can pass, is stored as DBNull.Value, the
            // DataRow form of an empty field.
            ImpairedRow[field] = value ?? DBNull.Value;
            evaluate();
        }

        /// <summary>
        /// Values the impaired record again at the impairment date and tells the form every value
        /// may have changed.
        /// </summary>
        private void evaluate()
        {
            // Runs after every accepted edit, so changing only the date still revalues the row at
            // the new date.
            ImpairedRow.EvaluateTo(AssetCategoryMetadata, ImpairmentDate);
            // The empty name also covers read-only getters such as Status, TabImage and the
            // Impaired* values, which have no setter of their own to raise a change.
            FirePropertyChanged(string.Empty);
        }
    }
}
