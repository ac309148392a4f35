/*
 * Represents one row of the column-mapping grid: a source column, a target that is either an
 * existing column or typed text, and an empty-data flag, all kept in step with a TableMapping. A
 * row built from an existing ColumnMapping keeps it as oldMapping, so Map and UnMap replace or
 * release exactly that mapping. The owning presenter supplies two things: the data focus used for
 * Grouping, and the duplicate-target check used during self-validation. TargetBO wraps a target so
 * that the same kind of value serves both as a grid cell and as an item in the target option list.
 */
using System;
using Cysalix.DataExchange.Core;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Cysalix.Controls.Toolkit;
using Cysalix.Common.Text;

namespace Cysalix.DataExchange.Views.ColumnMapping.Tabs
{ 
    /// <summary>
    /// Self-validation makes the validation block call ValidateTarget under the Target ruleset, in
    /// addition to the attribute validators.
    /// </summary>
    [HasSelfValidation]
    internal class BindingObject : BaseViewDataWrapper, IEquatable<BindingObject>
    { 
        private readonly Core.TableMapping tableMapping;
        private readonly ColumnMappingTabPresenter presenter;
        /// <summary>
        /// The mapping this row last created or was loaded with is the one UnMap releases; it is
        /// cleared once released, so a second UnMap does nothing.
        /// </summary>
        private Core.ColumnMapping oldMapping;

        public BindingObject(Core.TableMapping tableMapping, Core.ColumnMapping oldMapping, ColumnMappingTabPresenter presenter)
        {
            this.tableMapping = tableMapping;
            this.presenter = presenter;
            this.oldMapping = oldMapping;

            // A null mapping yields a blank row with Source and Target both left null.
            if (oldMapping != null)
            {
                Source = oldMapping.SourceColumn;
                Target = new TargetBO();
                Target.Target = oldMapping.TargetColumn;
            }
        }

        public TargetBO Target { get; set; }

        public IColumn Source { get; set; }

        public bool IgnoreEmptyData { get; set; }

        /// <summary>
        /// Returns the Category of the column on the side the presenter focuses on, or an empty
        /// string when that column is not set.
        /// </summary>
        public string Grouping
        {
            get
            {
                IColumn column = null;
                switch (presenter.DataFocus)
                {
                    case Core.Util.DataFocus.Source:
                        column = Source;
                        break;
                    case Core.Util.DataFocus.Target:
                        column = Target.Target;
                        break;
                }

                if (column != null)
                    return column.Category;

                return string.Empty;
            }
        }

        [SelfValidation(Ruleset = "Target")]
        protected void ValidateTarget(ValidationResults results)
        {
            if (Target == null)
                return;

            // Rows are compared against the presenter's other rows by TargetBO value equality, so
            // two rows pointing at the same column both report this error.
            if (presenter.IsTargetMapped(this))
                results.AddResult(new ValidationResult("Target is already mapped.", this, "Target", string.Empty, null));

            // A typed target is resolved by name in the target table; if no column is found, it
            // passes only when the target table allows creating columns.
            IColumn targetColumn = Target.Target ?? tableMapping.Target[Target.TargetText];
            if (targetColumn == null && tableMapping.Target.AllowCreateColumn == false)
                results.AddResult(new ValidationResult("Target must exist in target table.", this, "Target", string.Empty, null));
        }

        public void RefreshMapping()
        {
            // Skipping a row that already matches the table's mapping avoids tearing that mapping
            // down and recreating it.
            if (alreadyMapped())
                return;

            Map();
        }

        private bool alreadyMapped()
        {
            if (Target == null)
                return false;
            
            // The lookup uses TargetText, which gives the column's field name when a column is
            // set, so typed names that exist in the table are recognised too.
            IColumn target = tableMapping.Target[Target.TargetText];
            
            if (target == null)
                return false;

            if (tableMapping.IsTargetMapped(target) == false)
                return false;

            // Both sides must match, so a target currently mapped from a different source still
            // gets remapped.
            return (tableMapping.GetMapping(target).SourceColumn == Source);
        }

        public void Map()
        {
            // Unmapping first means a row edited into an incomplete state still releases its
            // previous mapping rather than leaving it in the table.
            UnMap();

            if (Source == null || Target == null || string.IsNullOrEmpty(Target.TargetText))
                return;

            // Mapping is done by names, and the returned ColumnMapping becomes oldMapping; it then
            // takes the row's display text and the inverse of IgnoreEmptyData, so IgnoreEmptyData
            // true gives TransformEmpty false.
            oldMapping = tableMapping.Map(Source.FieldName, Target.TargetText);
            oldMapping.TargetColumn.DisplayName = Target.TargetDisplay;
            oldMapping.TransformEmpty = !IgnoreEmptyData;
        }

        public void UnMap()
        {
            if (oldMapping == null)
                return;

            // The mapping is released by its target column, which matches how alreadyMapped looks
            // mappings up.
            tableMapping.UnMap(oldMapping.TargetColumn);
            oldMapping = null;
        }

        /// <summary>
        /// Returns true when the column is this row's source or target column by reference; the
        /// presenter uses this to avoid adding a second row for a column.
        /// </summary>
        public bool IsManaging(IColumn column)
        {
            if (Source == column)
                return true;

            if (Target != null && Target.Target == column)
                return true;
            
            return false;
        }

        public bool Equals(BindingObject other)
        {
            if (ReferenceEquals(null, other))
                return false;

            if (ReferenceEquals(this, other))
                return true;

            // Target is compared through TargetBO value equality, and Source and tableMapping
            // through their own Equals; oldMapping and IgnoreEmptyData play no part.
            return Equals(other.Target, Target) && Equals(other.Source, Source) && Equals(other.tableMapping, tableMapping);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;

            if (ReferenceEquals(this, obj))
                return true;

            // The type check is exact, so an instance of a derived type never equals a
            // BindingObject.
            if (obj.GetType() != typeof(BindingObject))
                return false;

            return Equals((BindingObject)obj);
        }

        public override int GetHashCode()
        {
            // Combines the same three fields that Equals compares, so equal rows hash alike; the
            // value changes whenever Source or Target is reassigned.
            var hashCode = Target != null ? Target.GetHashCode() : 0;
            hashCode = (hashCode * 397) ^ (Source != null ? Source.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ (tableMapping != null ? tableMapping.GetHashCode() : 0);
            return hashCode;
        }

        public static bool operator ==(BindingObject left, BindingObject right)
        {
            // The two-argument Equals here is object.Equals, which handles nulls and then calls
            // the override, so the operator does not recurse into itself.
            return Equals(left, right);
        }

        public static bool operator !=(BindingObject left, BindingObject right)
        {
            return Equals(left, right) == false;
        }




        /// <summary>
        /// Holds either an existing column in Target or free text in targetText; when a column is
        /// present, it supplies both the name and the display text.
        /// </summary>
        internal class TargetBO : IEquatable<TargetBO>, IComparable<TargetBO>, IComparable, System.ComponentModel.INotifyPropertyChanged
        {
            private string targetText;         
            
            /// <summary>
            /// Requires at least one character, with no upper bound, under its own TargetText
            /// ruleset.
            /// </summary>
            [StringLengthValidator(1, RangeBoundaryType.Inclusive, 0, RangeBoundaryType.Ignore, MessageTemplate = "Can not be empty", Ruleset = "TargetText")]
            public string TargetText
            {
                get
                {
                    if (Target != null)
                        return Target.FieldName;

                    return targetText;
                }
                set
                {
                    // The check compares the stored text rather than the getter's result. So
                    // setting text on a column-backed target still stores it and raises
                    // TargetText, while the getter keeps returning the column name.
                    if (value == targetText)
                        return;

                    targetText = value;
                    OnPropertyChanged("TargetText");

                    // TargetDisplay follows the typed text only when no column is set, so only
                    // then has it changed as well.
                    if (Target == null)
                        OnPropertyChanged("TargetDisplay");
                }
            }

            public string TargetDisplay
            {
                get
                {
                    if (Target != null)
                        return Target.DisplayName;

                    return targetText;
                }
            }            
            
            /// <summary>
            /// Assigning a column raises no change notification.
            /// </summary>
            public IColumn Target { get; set; }
            
            public bool Equals(TargetBO other)
            {
                if (ReferenceEquals(null, other))
                    return false;

                if (ReferenceEquals(this, other))
                    return true;

                // Compares the raw text field, not TargetText. Option items and rows built from a
                // column have null text, so two of them with the same column are equal. A typed
                // target and a column-backed one with the same name are not.
                return Equals(other.targetText, targetText) && Equals(other.Target, Target);
            }

            public override bool Equals(object obj)
            {
                if (ReferenceEquals(null, obj))
                    return false;

                if (ReferenceEquals(this, obj))
                    return true;

                if (obj.GetType() != typeof(TargetBO))
                    return false;

                return Equals((TargetBO)obj);
            }

            public override int GetHashCode()
            {
                return ((targetText != null ? targetText.GetHashCode() : 0) * 397) ^ (Target != null ? Target.GetHashCode() : 0);
            }

            public static bool operator ==(TargetBO left, TargetBO right)
            {
                return Equals(left, right);
            }

            public static bool operator !=(TargetBO left, TargetBO right)
            {
                return Equals(left, right) == false;
            }

            public int CompareTo(TargetBO other)
            {
                // Orders by the visible name using string.CompareTo, which is culture-sensitive.
                return TargetText.CompareTo(other.TargetText);
            }

            public int CompareTo(object obj)
            {
                // Anything else, null included, is rejected with ArgumentException.
                if (obj is TargetBO)
                    return CompareTo(obj as TargetBO);
                
                throw new ArgumentException("Object must be TargetBO.");
            }

            public override string ToString()
            {
                // Gives the column's field name or the typed text wherever the value is turned
                // into a string.
                return TargetText;
            }

            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

            protected virtual void OnPropertyChanged(string propertyName)
            {
                // The handler is copied first, so a subscriber leaving between the check and the
                // call cannot cause a null invocation.
                System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null)
                    handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
