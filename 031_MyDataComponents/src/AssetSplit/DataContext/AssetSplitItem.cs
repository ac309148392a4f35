/*
 * Holds one row of an asset split (ID, split percentage, dimension values, original and modified
 * unit values) and raises property-change notifications through the base wrapper's
 * FirePropertyChanged. The Enterprise Library validation block runs its self-validation methods by
 * ruleset. Each method checks the row's own values and also reports any matching error pushed in
 * from outside through the IColumnValidation.ColumnErrors setter. Those outside errors therefore
 * appear only after the setter has been called and validation runs again.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Cysalix.Controls.Toolkit;
using System.Linq;

namespace MyData.Components.AssetSplit.DataContext
{
    [HasSelfValidation]
    public class AssetSplitItem : BaseViewDataWrapper, IColumnValidation
    {
        #region Private Variables

        private string _assetId;
        private string _assetIdDisplayValue;
        private Double _assetSplitPercentage;
        /// <summary>
        /// Backing field for ModifiedUnitValues, which raises a change notification on every
        /// assignment, unlike the two auto-properties above it.
        /// </summary>
        private Dictionary<string, double> _modifiedUnitValues;

        #endregion

        #region Properties

        [NotNullValidator]
        public string AssetID
        {
            get
            {
                return _assetId;
            }
            set
            {
                _assetId = value; 
                Guid guid;
                // A GUID-shaped ID shows a fixed placeholder instead of the raw value, while any
                // other ID shows as itself; for example "A-100" displays "A-100". A null ID fails
                // Guid.TryParse, so the display value becomes null.
                AssetIdDisplayValue = Guid.TryParse(_assetId, out guid) ? "--- Auto Generated --" : _assetId;
                FirePropertyChanged("AssetID");
            }
        }

        public string AssetIdDisplayValue
        {
            get
            {
                return _assetIdDisplayValue;
            }
            private set
            {
                _assetIdDisplayValue = value; 
                FirePropertyChanged("AssetIDDisplayValue");
            }
        }

        public Double AssetSplitPercentage
        {
            get
            {
                return _assetSplitPercentage;
            }
            set
            {
                _assetSplitPercentage = value; 
                FirePropertyChanged("AssetSplitPercentage");

            }
        }

        public Dictionary<string, double> DimensionKeyValuePairs { get; set; }
        public Dictionary<string, double> OriginalUnitValues { get; set; }

        public Dictionary<string, double> ModifiedUnitValues
        {
            get { return _modifiedUnitValues; }
            set
            {
                _modifiedUnitValues = value;
                FirePropertyChanged("ModifiedUnitValues");
            }
        }

        /// <summary>
        /// A null dictionary passes; only a non-null dictionary with no keys adds an error, and
        /// that error carries an empty key.
        /// </summary>
        [SelfValidation(Ruleset = "DimensionKeyValuePairs")]
        protected void DimensionKeyValueValidator(ValidationResults results)
        {
            if (DimensionKeyValuePairs != null && DimensionKeyValuePairs.Keys.Count == 0)
            {
                results.AddResult(new ValidationResult("Should have dimension values", null, string.Empty, string.Empty, null));
            }
        }

        [SelfValidation(Ruleset = "AssetSplitPercentage")]
        protected void AssetSplitPercentageValidator(ValidationResults results)
        {
            // True when no pushed-in column error names this column; null and empty arrays both
            // count as none.
            bool validationResult = (columnErrors == null || columnErrors.Length == 0 || !columnErrors.Any(c => c.ColumnName == "AssetSplitPercentage"));

            // Zero is reported whether or not a column error exists for this column.
            if (AssetSplitPercentage == 0)
            {
                results.AddResult(new ValidationResult("Split percentage should be greater than 0", null, "AssetSplitPercentage", string.Empty, null));
            }

            // The lower check is equality with 0, so for example 50 passes both checks, 0 fails
            // the first and 100 fails the second.
            if (AssetSplitPercentage >= 100)
            {
                results.AddResult(new ValidationResult("Split percentage should be less than 100", null, "AssetSplitPercentage", string.Empty, null));
            }

            if (!validationResult)
            {
                // First cannot throw here, because validationResult is false only when a matching
                // entry exists.
                string errorMsg = columnErrors.First(c => c.ColumnName == "AssetSplitPercentage").ErrorMessage;
                results.AddResult(new ValidationResult(errorMsg, null, "AssetSplitPercentage", string.Empty, null));
            }
        }
        
        
		[SelfValidation(Ruleset = "AssetID")]
        protected void AssetIDValidator(ValidationResults results)
        {
            // A null, empty or whitespace ID returns early, so no pushed-in AssetID error is
            // reported on top of this one.
            if (string.IsNullOrWhiteSpace(AssetID))
            {
                results.AddResult(new ValidationResult("Asset ID cannot be empty", null, "AssetID", string.Empty, null));
                return;
            }

            bool validationResult = (columnErrors == null || columnErrors.Length == 0 || !columnErrors.Any(c => c.ColumnName == "AssetID"));

            if (!validationResult)
            {
                string errorMsg = columnErrors.First(c => c.ColumnName == "AssetID").ErrorMessage;
                results.AddResult(new ValidationResult(errorMsg, null, "AssetID", string.Empty, null));
            }

        }

        #endregion

       #region property to assign the column errors

        /// <summary>
        /// An explicit, write-only implementation, so the errors can only be assigned through the
        /// IColumnValidation interface and never read back through it.
        /// </summary>
        ColumnValidataionError[] IColumnValidation.ColumnErrors
        {
            set { columnErrors = value; }
        }

        /// <summary>
        /// Starts empty, so the validators see no column errors until the setter is called; a null
        /// assigned later is also handled by their checks.
        /// </summary>
        private ColumnValidataionError[] columnErrors = new ColumnValidataionError[] { };
        #endregion
    }
}
