/*
 * Maps one row of a combination to XPO: the row belongs to a `Combination`, holds a `Result`
 * string, and owns one `ParameterState` for each of the combination's parameters. The public
 * constructor attaches the combination first and then creates a state for every parameter already
 * on it. `Parameter`'s constructor does the same for combination states that already exist, so
 * whichever object is created second fills in the missing pairs. The indexer finds a parameter's
 * state by a linear search. `CheckDuplicateParameterStates` uses the indexer to compare this row's
 * values with every other row of the same combination. Equality requires the same persistent
 * identity, combination, result and parameter states.
 */
using System;
using System.Collections.Generic;
using Cysalix.Common.Text;
using Cysalix.Common.Util;
using Cysalix.Controls.Combinations.Entity.Xpo.Entity;
using Cysalix.Controls.Combinations.Interfaces;
using Cysalix.Data.Database.XPO.Entity;
using Cysalix.Data.Entity;
using Cysalix.Data.Entity.Validation.VABValidators;
using DevExpress.Xpo;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace Cysalix.Controls.Combinations.Entity.Xpo.Entity
{
    [HasSelfValidation]
    [MapInheritance(MapInheritanceType.ParentTable)]
    [DeferredDeletion(false)]
    internal class CombinationState : ObjectBase, ICombinationState, IEquatable<CombinationState>
    {
        /// <summary>
        /// Owning combination, stored in the "Combination" column and paired with the combination's
        /// state collection through the XPO association.
        /// </summary>
        [PersistentAttribute("Combination"), Association]
        private Combination combination;
        private string result;

        /// <summary>
        /// Throws ArgumentNullException on null; the cast below throws InvalidCastException for any
        /// `ICombination` that is not a `Combination`.
        /// </summary>
        internal CombinationState(UnitOfWork unitOfWork, ICombination combination)
            : base(unitOfWork)
        {
            if (combination == null)
            {
                throw new ArgumentNullException("combination");
            }

            SetPropertyValue("combination", ref this.combination, (Combination) combination);
            // Must run after the combination is set, because `createParameterStates` reads
            // `Combination.Parameters`.
            createParameterStates();
        }

        /// <summary>
        /// Session-only constructor that creates no parameter states and leaves the combination
        /// unset.
        /// </summary>
        protected CombinationState(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        private void createParameterStates()
        {
            foreach (var parameter in Combination.Parameters)
            {
                // The `ParameterState` constructor sets its own references to this state and to
                // the parameter, so the new object is not stored here.
                new ParameterState(UnitOfWork, this, parameter);
            }
        }

        /// <summary>
        /// Aggregated, so XPO deletes these parameter states together with this combination state.
        /// </summary>
        [Aggregated, Association(typeof(ParameterState))]
        private XPCollection<IParameterState> parameterStates
        {
            get
            {
                return GetCollection<IParameterState>("parameterStates");
            }
        }

        #region Properties

        [PersistentAlias("combination")]
        public ICombination Combination
        {
            get { return combination; }
        }

        [StringLengthValidator(1, RangeBoundaryType.Inclusive, 0, RangeBoundaryType.Ignore, MessageTemplate = "Can not be empty", Ruleset = "Result")]
        [Size(SizeAttribute.Unlimited)]
        public string Result
        {
            get
            {
                return result;
            }
            set
            {
                // The old value is captured before `SetPropertyValue` so the event can report both
                // values; the event is raised even when the value did not change.
                var oldValue = result;
                SetPropertyValue("Result", ref result, value);
                OnResultChanged(oldValue);
            }
        }

        protected virtual void OnResultChanged(string oldValue)
        {
            EventHandler<SimplePropertyChangedEventArgs<string>> handler = ResultChanged;
            if (handler != null) handler(this, new SimplePropertyChangedEventArgs<string>("Result", oldValue, Result));
        }

        public event EventHandler<SimplePropertyChangedEventArgs<string>> ResultChanged;

        /// <summary>
        /// Scans `ParameterStates` in order and returns the first state whose parameter equals the
        /// argument; throws ArgumentOutOfRangeException when none matches, for example for a
        /// parameter of another combination.
        /// </summary>
        public IParameterState this[IParameter parameter]
        {
            get
            {
                foreach (var parameterState in ParameterStates)
                {
                    if (parameterState.Parameter.Equals(parameter))
                    {
                        return parameterState;
                    }
                }

                throw new ArgumentOutOfRangeException("parameter");
            }
        }

        #endregion

        [CysalixObjectCollectionValidator(Ruleset = "ParameterStates")]
        public IEnumerable<IParameterState> ParameterStates
        {
            get { return parameterStates; }
        }

        /// <summary>
        /// Returns true when another state of the same combination has equal values for every
        /// parameter. With parameters A and B, this row A="1", B="2" and another row A="1", B="2",
        /// the result is true; if the other row had B="3", the result is false. With no parameters,
        /// `isSame` stays true, so any other row counts as a duplicate.
        /// </summary>
        internal bool CheckDuplicateParameterStates()
        {
            foreach (var combinationState in Combination.CombinationStates)
            {
                if (!PersistentObjectHelper.IsSame(combinationState, this))
                {
                    bool isSame = true;

                    foreach (var parameter in Combination.Parameters)
                    {
                        isSame &= StringHelper.IsEqual(this[parameter].Value, combinationState[parameter].Value);
                    }

                    if (isSame)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public bool Equals(CombinationState obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Objects that are not the same persistent object are unequal, so the field
            // comparisons below only separate objects that share an identity.
            if (!PersistentObjectHelper.IsSame(this, obj))
            {
                return false;
            }

            if (!Combination.Equals(obj.Combination))
            {
                return false;
            }

            if (!StringHelper.IsEqual(Result, obj.Result))
            {
                return false;
            }

            // Iterates the combination's parameters and compares this row's state for each one
            // with the other row's; the indexer throws if either row lacks a state for a
            // parameter.
            foreach (var parameterState in Combination.Parameters)
            {
                if (!this[parameterState].Equals(obj[parameterState]))
                {
                    return false;
                }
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

            return Equals(obj as CombinationState);
        }

        /// <summary>
        /// Mixes the base hash with `Result` and `Combination` using multiplier 397; `unchecked`
        /// lets the product wrap on overflow. Because `Result` is mutable, the hash changes when
        /// `Result` changes.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int result = base.GetHashCode();
                result = (result * 397) ^ (Result != null ? Result.GetHashCode() : 0);
                result = (result * 397) ^ (Combination != null ? Combination.GetHashCode() : 0);
                return result;
            }
        }

        /// <summary>
        /// The static `object.Equals` handles nulls and then calls the overridden `Equals`.
        /// </summary>
        public static bool operator ==(CombinationState left, CombinationState right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(CombinationState left, CombinationState right)
        {
            return !Equals(left, right);
        }
    }
}
