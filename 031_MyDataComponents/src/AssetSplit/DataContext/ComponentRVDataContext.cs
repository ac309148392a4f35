/*
 * Wraps one DataRowView so a form can show a component's new RV and unit values, and what share of
 * the original unit value the new one is. The RV and unit values are read live from the row
 * through the column names given to the constructor. The original unit value is fixed when the
 * object is built. Self-validation under the "Percentage" ruleset checks that share, then reports
 * any column error pushed in through IColumnValidation.
 */
using System;
using System.Data;
using System.Linq;
using Cysalix.Common.Util;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace MyData.Components.AssetSplit.DataContext
{
    /// <summary>
    /// This is a wrapper view around DataRowView which is used in asset split detail form.
    /// </summary>
    [HasSelfValidation]
    public class ComponentRVDataContext : Cysalix.Controls.Toolkit.BaseViewDataWrapper, IColumnValidation
    {
        /// <summary>
        /// Row that the values are read from on every property access, so edits made to the row
        /// show up at the next read.
        /// </summary>
        private readonly DataRowView rowView;
        private readonly string rvRefName;
        private readonly string unit_urr_refName;
        private ColumnValidataionError[] columnErrors = new ColumnValidataionError[0];

        public ComponentRVDataContext(DataRowView view, string RVRefName, string Unit_URR_refName, string displayName,
                                      double originalUnitValue)
        {
            rowView = view;
            rvRefName = RVRefName;
            unit_urr_refName = Unit_URR_refName;

            ComponentDisplayName = displayName;
            UnitValue_Original = originalUnitValue;
        }

        public string ComponentDisplayName { get; set; }

        public double RVValue_New
        {
            get
            {
                double value = rowView.Row.GetPropertyValue<double>(rvRefName);
                return value;
            }
        }

        /// <summary>
        /// Captured once in the constructor and never changed by later row edits, which is what
        /// lets Percentage compare the unit value before and after.
        /// </summary>
        public double UnitValue_Original { get; private set; }

        public double UnitValue_New
        {
            get
            {
                double value = rowView.Row.GetPropertyValue<double>(unit_urr_refName);
                return value;
            }
        }

        public double Percentage
        {
            get
            {
                if (UnitValue_Original == UnitValue_New && UnitValue_Original == 0)
                {
                    return 0;
                }
                // A zero original would divide by zero, so the share is reported as 0 whatever the
                // new value is.
                if (UnitValue_Original == 0)
                {
                    return 0;
                }

                // Example: original 200 and new 50 give 50 / 200 * 100 = 25; rounding to 10 places
                // turns floating-point noise such as 24.999999999999996 back into 25.
                double value = Math.Round((UnitValue_New / UnitValue_Original) * 100, 10);
                return value;
            }
        }

        [SelfValidation(Ruleset = "Percentage")]
        protected void ValidatePercentage(ValidationResults results)
        {
            // Both values zero means nothing was split off, which is accepted. Each rule below
            // returns after adding its result, so only the first failing rule is reported.
            if (UnitValue_Original == UnitValue_New && UnitValue_Original == 0)
            {
                return;
            }

            string message;
            // With a zero original, any nonzero new value is rejected because no percentage can be
            // formed.
            if (UnitValue_Original == 0)
            {
                message = "should not change value";
                results.AddResult(new ValidationResult(message, null, "Percentage", "Percentage", null));
                return;
            }

            // Together with the zero check below, this requires the share to lie strictly between
            // 0 and 100; a value of 100 means the new unit value equals the original.
            if (Percentage >= 100)
            {
                message = "should be less than 100";
                results.AddResult(new ValidationResult(message, null, "Percentage", "Percentage", null));
                return;
            }

            if (Percentage == 0)
            {
                message = "should be greater than 0";
                results.AddResult(new ValidationResult(message, null, "Percentage", "Percentage", null));
                return;
            }

            // Column errors are consulted only when the value rules pass. The null check covers a
            // null array assigned through the interface, and only the first matching error's
            // message is added.
            var hasError = columnErrors != null && columnErrors.Length > 0 &&
                           columnErrors.Any(c => c.ColumnName == "Percentage");
            if (hasError)
            {
                message = columnErrors.First(c => c.ColumnName == "Percentage").ErrorMessage;

                results.AddResult(new ValidationResult(message, null, "Percentage", "Percentage", null));
            }
        }

        #region IColumnValidation Members

        /// <summary>
        /// Write-only and explicitly implemented, so errors can be pushed in only through the
        /// IColumnValidation interface; each assignment replaces the earlier set.
        /// </summary>
        ColumnValidataionError[] IColumnValidation.ColumnErrors
        {
            set { columnErrors = value; }
        }

        #endregion
    }
}
