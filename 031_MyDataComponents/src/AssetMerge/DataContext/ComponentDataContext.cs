/*
 * Binds one valuation component of a merged record to the merge wizard. The original figures are
 * plain numbers fixed at construction. The live figures are read from and written straight into
 * the row behind the given row view, with column names taken from the component descriptor.
 * Validation checks the live figures against each other, never against the originals, and each
 * setter raises a change for the one property it set.
 */
using System.Data;
using Cysalix.Common.Util;
using Cysalix.Controls.Toolkit;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using MyData.Components.AssetRegister;

namespace MyData.Components.AssetMerge.DataContext
{
    /// <summary>
    /// One valuation component of the merged record in the merge wizard: its replacement value,
    /// written down value, daily depreciation and residual value as the record held them before
    /// the merge, and as they are now (read from and written to the merged record's row).
    /// </summary>
    [HasSelfValidation]
    public class ComponentDataContext : BaseViewDataWrapper
    {
        private readonly ValuationComponentDescriptor _component;
        /// <summary>
        /// The context keeps no copy: every read and write goes to the row behind this view, which
        /// the caller supplies.
        /// </summary>
        private readonly DataRowView _rowView;

        public ComponentDataContext(ValuationComponentDescriptor component, double rv, double wdv, double dailyDepreciation,
                                    double residualValue, DataRowView rowView)
        {
            _component = component;
            _rowView = rowView;
            // The originals are passed in rather than read from the row, so later edits to the row
            // leave them as they were and they can be shown beside the new figures.
            RV_Original = rv;
            WDV_Original = wdv;
            DailyDepreciation_Original = dailyDepreciation;
            ResidualValue_Original = residualValue;
        }

        public string ComponentDisplayName
        {
            get { return _component.Description; }
        }

        public double RV_Original { get; private set; }

        public double WDV_Original { get; private set; }

        public double DailyDepreciation_Original { get; private set; }

        public double ResidualValue_Original { get; private set; }

        public double RV
        {
            get { return get(_component.RV); }
            set { set(_component.RV, value, "RV"); }
        }

        public double WDV
        {
            get { return get(_component.WDV); }
            set { set(_component.WDV, value, "WDV"); }
        }

        public double DailyDepreciation
        {
            get { return get(_component.DailyDepreciation); }
            set { set(_component.DailyDepreciation, value, "DailyDepreciation"); }
        }

        public double ResidualValue
        {
            get { return get(_component.ResidualValue); }
            set { set(_component.ResidualValue, value, "ResidualValue"); }
        }

        /// <summary>
        /// No value may be negative, and the written down value and the residual value may not
        /// exceed the replacement value.
        /// </summary>
        [SelfValidation]
        protected void ValidateValues(ValidationResults results)
        {
            // Each figure is checked separately, so two negative figures give two results.
            negative(results, RV, "RV");
            negative(results, WDV, "WDV");
            negative(results, DailyDepreciation, "DailyDepreciation");
            negative(results, ResidualValue, "ResidualValue");
            // The comparison is strict, so a WDV equal to RV passes; RV 1,000 with WDV 1,200
            // fails. The same holds for the residual value below.
            if (WDV > RV)
                results.AddResult(new ValidationResult(string.Format("{0}: WDV can not be greater than RV.", ComponentDisplayName), this, "WDV", "WDV", null));
            if (ResidualValue > RV)
                results.AddResult(new ValidationResult(string.Format("{0}: Residual value can not be greater than RV.", ComponentDisplayName), this, "ResidualValue", "ResidualValue", null));
        }

        private void negative(ValidationResults results, double value, string propertyName)
        {
            if (value < 0)
                results.AddResult(new ValidationResult(string.Format("{0}: {1} can not be negative.", ComponentDisplayName, propertyName), this, propertyName, propertyName, null));
        }

        private double get(string field)
        {
            // A column the table lacks reads as 0.
            return _rowView.Row.Table.Columns.Contains(field) ? _rowView.Row.GetPropertyValue<double>(field) : 0;
        }

        private void set(string field, double value, string propertyName)
        {
            // A write to a column the table lacks is dropped and raises no change.
            if (!_rowView.Row.Table.Columns.Contains(field))
                return;
            _rowView.Row[field] = value;
            // propertyName is the view-facing property name; the column name comes from the
            // descriptor and may differ.
            FirePropertyChanged(propertyName);
        }
    }
}
