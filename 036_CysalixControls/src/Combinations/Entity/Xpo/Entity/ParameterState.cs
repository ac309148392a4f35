/*
 * Maps the value that one parameter takes in one combination state, so each object joins a
 * `CombinationState` and a `Parameter`. The constructors of both of those classes create these
 * objects. Every new object starts with `DEFAULT_VALUE`. Self-validation in the "Value" ruleset
 * asks the owning combination state whether another state of the same combination already has
 * identical values, and reports an error if it does. Equality requires the same persistent
 * identity, an equal value and an equal parameter.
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
    [DeferredDeletion(false)]
    [HasSelfValidation]
    [MapInheritance(MapInheritanceType.ParentTable)]
    internal class ParameterState : ObjectBase, IParameterState, IEquatable<ParameterState>
    {
        /// <summary>
        /// Both references use XPO associations, and the matching collections are the aggregated
        /// `parameterStates` of `CombinationState` and of `Parameter`.
        /// </summary>
        [PersistentAttribute("CombinationState"), Association]
        private CombinationState combinationState;
        [PersistentAttribute("Parameter"), Association]
        private Parameter parameter;
        private string parameterValue;

        /// <summary>
        /// Assigned to every new object; the StringLengthValidator on `Value`, with a minimum of 1,
        /// rejects it until it is replaced.
        /// </summary>
        public const string DEFAULT_VALUE = "";

        internal ParameterState(UnitOfWork unitOfWork, ICombinationState combinationState, IParameter parameter)
            : base(unitOfWork)
        {
            // Both references are required; each one is cast to its concrete class below, and the
            // cast throws InvalidCastException for any other implementation.
            if (combinationState == null)
            {
                throw new ArgumentNullException("combinationState");
            }

            if (parameter == null)
            {
                throw new ArgumentNullException("parameter");
            }

            SetPropertyValue("combinationState", ref this.combinationState, (CombinationState) combinationState);
            SetPropertyValue("parameter", ref this.parameter, (Parameter) parameter);

            // Assigned through the property, so `ValueChanged` fires with a null old value,
            // although no handler can be attached yet inside the constructor.
            Value = DEFAULT_VALUE;
        }

        /// <summary>
        /// Session-only constructor that leaves both references and the value unset.
        /// </summary>
        protected ParameterState(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        #region Properties

        [PersistentAlias("combinationState")]
        public ICombinationState CombinationState
        {
            get { return combinationState; }
        }

        [PersistentAlias("parameter")]
        public IParameter Parameter
        {
            get { return parameter; }
        }

        [StringLengthValidator(1, RangeBoundaryType.Inclusive, 0, RangeBoundaryType.Ignore, MessageTemplate = "Can not be empty", Ruleset = "Value")]
        public string Value
        {
            get
            {
                return parameterValue;
            }
            set
            {
                var oldValue = parameterValue;
                SetPropertyValue("Value", ref parameterValue, value);
                OnValueChanged(oldValue);
            }
        }

        #endregion

        /// <summary>
        /// The duplicate check covers the whole owning combination state, so every parameter state
        /// of a duplicated row reports this same error.
        /// </summary>
        [SelfValidation(Ruleset = "Value")]
        protected void CheckValue(ValidationResults results)
        {
            if (combinationState.CheckDuplicateParameterStates())
            {
                results.AddResult(new ValidationResult(
                    "Combination pattern already contains another combination with the same parameter states.",
                    this, "Value", string.Empty, null));
            }
        }

        protected virtual void OnValueChanged(string oldValue)
        {
            EventHandler<SimplePropertyChangedEventArgs<string>> handler = ValueChanged;
            if (handler != null) handler(this, new SimplePropertyChangedEventArgs<string>("Value", oldValue, Value));
        }

        public event EventHandler<SimplePropertyChangedEventArgs<string>> ValueChanged;

        public bool Equals(ParameterState obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (!PersistentObjectHelper.IsSame(this, obj))
            {
                return false;
            }

            // Compared only after the identity check, so this separates objects that share a
            // persistent identity.
            if (!StringHelper.IsEqual(Value, obj.Value))
            {
                return false;
            }

            if (!Parameter.Equals(obj.Parameter))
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

            return Equals(obj as ParameterState);
        }

        /// <summary> Serves as a hash function
        /// for a particular type, suitable for use in hashing algorithms
        /// and data structures like a hash table. </summary>
        /// <returns> A hash code
        /// for the current <see cref="T:System.Object" />. </returns>
        public override int GetHashCode()
        {
            unchecked
            {
                // Mixes the base hash with `Value` and `Parameter` using multiplier 397; because
                // `Value` is mutable, the hash changes when the value is edited.
                int result = base.GetHashCode();
                result = (result * 397) ^ (Value != null ? Value.GetHashCode() : 0);
                result = (result * 397) ^ (Parameter != null ? Parameter.GetHashCode() : 0);
                return result;
            }
        }

        /// <summary>
        /// Routes through `object.Equals`, which checks for nulls and then calls the overridden
        /// `Equals`.
        /// </summary>
        public static bool operator ==(ParameterState left, ParameterState right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(ParameterState left, ParameterState right)
        {
            return !Equals(left, right);
        }
    }
}
