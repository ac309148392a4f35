/*
 * Represents one row of the table-mapping grid: a source table paired with a target, where the
 * target is either an existing table or a typed name. The presenter creates these rows, either
 * seeding them from an existing mapping or leaving them blank. Map and UnMap write the pairing
 * into the shared MappingDetails and keep the resulting TableMapping in oldMapping so it can be
 * removed later. Self-validation asks the presenter whether another row claims the same target,
 * and checks that the target exists or may be created. Equality covers target, source and the
 * MappingDetails instance.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Cysalix.Controls.Toolkit;
using Cysalix.DataExchange.Core;

namespace Cysalix.DataExchange.Views.TableMapping
{
    /// <summary>
    /// An individual mapping.
    /// </summary>
    [HasSelfValidation]
    class BindingObject : BaseViewDataWrapper, IEquatable<BindingObject>
    {
        private readonly MappingDetails mappingDetails;
        private readonly TableMappingPresenter presenter;
        /// <summary>
        /// The mapping this row last put into MappingDetails, or the one it was built from; UnMap
        /// removes it and clears it, so each row tracks at most one mapping.
        /// </summary>
        private Cysalix.DataExchange.Core.TableMapping oldMapping;

        public BindingObject(MappingDetails mappingDetails, Cysalix.DataExchange.Core.TableMapping oldMapping, TableMappingPresenter presenter)
        {
            this.mappingDetails = mappingDetails;
            this.presenter = presenter;
            this.oldMapping = oldMapping;
            // With no existing mapping, Source and Target stay null until the presenter or the
            // grid fills them.
            if (oldMapping != null)
            {
                Source = oldMapping.Source;
                Target = new TargetBO();
                Target.Target = oldMapping.Target;
            }
        }

        /// <summary>
        /// Holds a row's target either as a resolved table in Target or as typed text in
        /// targetText; when a table is set, its name wins whenever the text is read.
        /// </summary>
        internal class TargetBO : IEquatable<TargetBO>, IComparable<TargetBO>, IComparable
        {
            private string targetText;

            /// <summary>
            /// Lower bound 1 inclusive and upper bound ignored, so under the TargetText ruleset the
            /// text must have at least one character.
            /// </summary>
            [StringLengthValidator(1, RangeBoundaryType.Inclusive, 0, RangeBoundaryType.Ignore, MessageTemplate = "Can not be empty", Ruleset = "TargetText")]
            public string TargetText
            {
                get { return Target != null ? Target.TableName : targetText; }
                set { targetText = value; }
            }

            public string TargetDisplay
            {
                get { return Target != null ? Target.DisplayName : targetText; }
            }

            public ITable Target { get; set; }

            public bool Equals(TargetBO other)
            {
                if (ReferenceEquals(null, other)) return false;
                if (ReferenceEquals(this, other)) return true;
                // Compares the raw typed field rather than TargetText, so two targets that point
                // at the same table but carry different typed text are unequal.
                return Equals(other.targetText, targetText)
                    && Equals(other.Target, Target);
            }

            public override string ToString()
            {
                return TargetText;
            }

            public override bool Equals(object obj)
            {
                if (ReferenceEquals(null, obj)) return false;
                if (ReferenceEquals(this, obj)) return true;
                if (obj.GetType() != typeof (TargetBO)) return false;
                return Equals((TargetBO) obj);
            }

            public override int GetHashCode()
            {
                // Uses the same fields as Equals; for example, with targetText and Target both
                // null the hash is 0.
                return ((targetText != null ? targetText.GetHashCode() : 0) * 397) ^ (Target != null ? Target.GetHashCode() : 0);
            }

            public static bool operator ==(TargetBO left, TargetBO right)
            {
                return Equals(left, right);
            }

            public static bool operator !=(TargetBO left, TargetBO right)
            {
                return !Equals(left, right);
            }

            public int CompareTo(TargetBO other)
            {
                // Orders by the displayed name; other and this TargetText must both be non-null,
                // or a NullReferenceException is thrown.
                return TargetText.CompareTo(other.TargetText);
            }

            public int CompareTo(object obj)
            {
                if (obj is TargetBO) return CompareTo(obj as TargetBO);
                throw new ArgumentException("Object must be TargetBO.");
            }
        }

        public TargetBO Target { get; set; }

        public ITable Source { get; set; }

        [SelfValidation(Ruleset = "Target")]
        protected void ValidateTarget(ValidationResults results)
        {
            // A row with no target has nothing to check, so it passes this ruleset.
            if (Target == null) return;

            if (presenter.IsTargetMapped(this))
                results.AddResult(new ValidationResult("Target is already mapped.", this, "Target", string.Empty, null, null));

            // A typed name is looked up in the target container; for example, text "Orders" with
            // no resolved table uses mappingDetails.Target["Orders"], and a null result is
            // accepted only when the container may create tables.
            var targetTable = (Target.Target ?? mappingDetails.Target[Target.TargetText]);
            if (targetTable == null && !mappingDetails.Target.AllowCreateTable)
                results.AddResult(new ValidationResult("Target must exist in data container.", this, "Target", string.Empty, null, null));   
        }

        public void RefreshMapping()
        {
            // Skips remapping when MappingDetails already pairs this row's target with the same
            // Source, which avoids an unmap and remap cycle.
            if (getIfAlreadyMapped()) return;

            Map();
        }

        private bool getIfAlreadyMapped()
        {
            if (Target == null) return false;
            var targetTable = mappingDetails.Target[Target.TargetText];
            if (targetTable == null) return false;
            // GetMapping is only reached for a target table that IsTargetMapped reports as mapped.
            if (!mappingDetails.IsTargetMapped(targetTable)) return false;
            return mappingDetails.GetMapping(targetTable).Source == Source;
        }

        public void Map()
        {
            // Removes this row's previous mapping first, so changing either side never leaves the
            // old pairing in MappingDetails.
            UnMap();

            if (Source == null)
                return;
            if (Target == null || string.IsNullOrEmpty(Target.TargetText))
                return;

            // Maps by table names; the returned mapping is kept so that a later UnMap removes
            // exactly this pairing.
            oldMapping = mappingDetails.Map(Source.TableName, Target.TargetText);
        }

        public void UnMap()
        {
            if(oldMapping == null) return;

            // Unmaps by the stored mapping's target rather than the current Target, so it still
            // works after the row has been edited.
            mappingDetails.UnMap(oldMapping.Target);
            oldMapping = null;
        }

        public bool IsManaging(ITable table)
        {
            // Compares by reference; the presenter uses this to tell whether a container table is
            // already represented by a row.
            if(ReferenceEquals(Source, table)) return true;
            if (Target != null && ReferenceEquals(Target.Target, table)) return true;
            return false;
        }

        public bool Equals(BindingObject other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            // Includes the MappingDetails instance, so rows bound to different MappingDetails
            // objects never compare equal.
            return Equals(other.Target, Target)
                && Equals(other.Source, Source)
                && Equals(other.mappingDetails, mappingDetails);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != typeof (BindingObject)) return false;
            return Equals((BindingObject) obj);
        }

        public override int GetHashCode()
        {
            var result = Target != null ? Target.GetHashCode() : 0;
            result = (result*397) ^ (Source != null ? Source.GetHashCode() : 0);
            result = (result*397) ^ (mappingDetails != null ? mappingDetails.GetHashCode() : 0);
            return result;
        }

        public static bool operator ==(BindingObject left, BindingObject right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(BindingObject left, BindingObject right)
        {
            return !Equals(left, right);
        }
    }
}
