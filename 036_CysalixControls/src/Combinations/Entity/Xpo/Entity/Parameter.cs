/*
 * Maps a named parameter of a combination to XPO. The constructor attaches the combination and
 * creates a `ParameterState` for every combination state that already exists, which mirrors the
 * constructor of `CombinationState`. Self-validation in the "Name" ruleset reports an error when
 * another parameter of the same combination has an equal name. The length validator rejects an
 * empty name. Equality requires the same persistent identity and an equal name.
 */
using System;
using Cysalix.Common.Text;
using Cysalix.Common.Util;
using Cysalix.Controls.Combinations.Entity.Xpo.Entity;
using Cysalix.Controls.Combinations.Interfaces;
using Cysalix.Data.Database.XPO.Entity;
using Cysalix.Data.Entity;
using DevExpress.Xpo;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace Cysalix.Controls.Combinations.Entity.Xpo.Entity
{
    [HasSelfValidation]
    [MapInheritance(MapInheritanceType.ParentTable)]
    [DeferredDeletion(false)]
    internal class Parameter : ObjectBase, IParameter, IEquatable<Parameter>
    {
        /// <summary>
        /// Owning combination, stored in the "Combination" column and paired with the combination's
        /// parameter collection.
        /// </summary>
        [PersistentAttribute("Combination"), Association]
        private Combination combination;
        private string name;

        /// <summary>
        /// Aggregated, so deleting a parameter also deletes its value in every combination state.
        /// </summary>
        [Aggregated, Association]
        private XPCollection<ParameterState> parameterStates
        {
            get
            {
                return GetCollection<ParameterState>("parameterStates");
            }
        }

        internal Parameter(UnitOfWork unitOfWork, ICombination combination)
            : base(unitOfWork)
        {
            if (combination == null)
            {
                throw new ArgumentNullException("combination");
            }

            // The combination is set before the states are created, because
            // `createParameterStates` enumerates `Combination.CombinationStates`.
            SetPropertyValue("combination", ref this.combination, (Combination) combination);
            createParameterStates();
        }

        /// <summary>
        /// Session-only constructor that creates no parameter states.
        /// </summary>
        protected Parameter(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        private void createParameterStates()
        {
            foreach (var combinationState in Combination.CombinationStates)
            {
                new ParameterState(UnitOfWork, combinationState, this);
            }
        }

        #region Properties

        [PersistentAlias("combination")]
        public ICombination Combination
        {
            get { return combination; }
        }

        [StringLengthValidator(1, RangeBoundaryType.Inclusive, 0, RangeBoundaryType.Ignore, MessageTemplate = "Can not be empty", Ruleset = "Name")]
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                // The old name is kept so `NameChanged` reports the previous and the new value;
                // the event is raised on every assignment.
                var oldValue = name;
                SetPropertyValue("Name", ref name, value);
                OnNameChanged(oldValue);
            }
        }

        protected virtual void OnNameChanged(string oldValue)
        {
            EventHandler<SimplePropertyChangedEventArgs<string>> handler = NameChanged;
            if (handler != null) handler(this, new SimplePropertyChangedEventArgs<string>("Name", oldValue, Name));
        }

        public event EventHandler<SimplePropertyChangedEventArgs<string>> NameChanged;

        #endregion

        /// <summary>
        /// Runs under the "Name" ruleset and adds one result, quoting the name, when
        /// `checkDuplicateParameterName` finds a clash.
        /// </summary>
        [SelfValidation(Ruleset = "Name")]
        protected void ValidateName(ValidationResults results)
        {
            if (checkDuplicateParameterName())
            {
                results.AddResult(new ValidationResult(
                    string.Format("Combination already contains another parameter with parameter name: '{0}'.", Name),
                    this, "Name", string.Empty, null));
            }
        }

        /// <summary>
        /// Skips this parameter by persistent identity and returns true at the first other
        /// parameter of the combination whose name compares equal under `StringHelper.IsEqual`.
        /// </summary>
        private bool checkDuplicateParameterName()
        {
            foreach (var parameter in Combination.Parameters)
            {
                if (!PersistentObjectHelper.IsSame(this, parameter))
                {
                    if (StringHelper.IsEqual(Name, parameter.Name))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public bool Equals(Parameter obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Two different persistent objects are never equal, even when their names match.
            if (!PersistentObjectHelper.IsSame(this, obj))
            {
                return false;
            }

            if (!StringHelper.IsEqual(Name, obj.Name))
            {
                return false;
            }

            return true;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            return Equals(obj as Parameter);
        }

        /// <summary>
        /// Combines the base hash with the name hash; renaming a parameter changes its hash.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                return (base.GetHashCode() * 397) ^ (Name != null ? Name.GetHashCode() : 0);
            }
        }

        public static bool operator ==(Parameter left, Parameter right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(Parameter left, Parameter right)
        {
            return !Equals(left, right);
        }
    }
}
