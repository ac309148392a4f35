/*
 * Represents one combination stored through XPO, with a description, a set of parameters and a set
 * of combination states. Parameters and states are created with this combination as their owner
 * and deleted through their own entity. Add and remove calls raise collection-changed events, and
 * the Description setter raises DescriptionChanged. GetCombinationResult takes a name-to-value map
 * and returns the result of the first state whose parameter values all match. Equality compares
 * identity through IsSame, the description and the parameter set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Cysalix.Common;
using Cysalix.Common.Text;
using Cysalix.Common.Util;
using Cysalix.Controls.Combinations.Interfaces;
using Cysalix.Data.Database.XPO.Entity;
using Cysalix.Data.Entity;
using Cysalix.Data.Entity.Validation;
using Cysalix.Data.Entity.Validation.VABValidators;
using DevExpress.Xpo;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace Cysalix.Controls.Combinations.Entity.Xpo.Entity
{
    /// <summary>
    /// OwnTable stores this class in its own table, and DeferredDeletion(false) makes XPO delete
    /// rows instead of marking them as deleted.
    /// </summary>
    [MapInheritance(MapInheritanceType.OwnTable)]
    [DeferredDeletion(false)]
    internal class Combination : ObjectBase, ICombination, IEquatable<Combination>
    {
        public Combination(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        #region Properties & Collections

        private string description;
        /// <summary>
        /// Aggregated makes XPO delete the owned states together with this combination.
        /// </summary>
        [Aggregated]
        [Association(typeof(CombinationState))]
        private XPCollection<ICombinationState> combinationStates { get { return GetCollection<ICombinationState>("combinationStates"); } }

        public event EventHandler<SimplePropertyChangedEventArgs<string>> DescriptionChanged;
        /// <summary>
        /// At least one character is required, with no upper bound, and Size(-1) gives the column
        /// unlimited length.
        /// </summary>
        [StringLengthValidator(1, RangeBoundaryType.Inclusive, 0, RangeBoundaryType.Ignore, MessageTemplate = "Can not be empty", Ruleset = "Description")]
        [Size(-1)]
        public string Description
        {
            get { return this.description; }
            set
            {
                // The previous value is captured before the assignment so the event can report
                // both values. The event is raised on every set, even when the value does not
                // change.
                var oldValue = this.description;
                this.SetPropertyValue("Description", ref this.description, value);
                this.OnDescriptionChanged(oldValue);
            }
        }

        [Association(typeof(Parameter))]
        [Aggregated]
        private XPCollection<IParameter> parameters { get { return GetCollection<IParameter>("parameters"); } }

        public event EventHandler<CollectionChangedEventArgs<IParameter>> ParametersCollectionChanged;
        [CysalixObjectCollectionValidator(Ruleset = "Parameters")]
        public IEnumerable<IParameter> Parameters
        {
            get { return parameters; }
        }
       
        [CysalixObjectCollectionValidator(Ruleset = "CombinationStates")]
        public IEnumerable<ICombinationState> CombinationStates
        {
            get { return combinationStates; }
        }
        public event EventHandler<CollectionChangedEventArgs<ICombinationState>> CombinationStatesCollectionChanged;

        public IParameter AddParameter()
        {
            // The parameter is created with this combination as its owner; only the change event
            // is raised here.
            IParameter parameter = new Parameter(UnitOfWork, this);
            this.OnParametersChanged(parameter, ActionType.Add);
            return parameter;
        }

        public void RemoveParameter(IParameter parameter)
        {
            // Removing a parameter that does not belong to this combination throws
            // ArgumentOutOfRangeException, and in that case no event is raised.
            var contains = Parameters.Contains<IParameter>(parameter);

            if(contains)
                ((ObjectBase)parameter).Delete();
            else
                throw new ArgumentOutOfRangeException("parameter");

            this.OnParametersChanged(parameter, ActionType.Remove);
        }

        protected virtual void OnDescriptionChanged(string oldValue)
        {
            if (this.DescriptionChanged != null)
            {
                this.DescriptionChanged(this, new SimplePropertyChangedEventArgs<string>("Description", oldValue, this.Description));
            }
        }

        protected virtual void OnParametersChanged(IParameter parameter, ActionType action)
        {
            if (this.ParametersCollectionChanged != null)
            {
                CollectionChangedEventArgs<IParameter> e = new CollectionChangedEventArgs<IParameter>(action, parameter);
                this.ParametersCollectionChanged(this, e);
            }
        }

        public ICombinationState AddCombinationState()
        {
            // The state is created with this combination as its owner, in the same way as
            // AddParameter.
            ICombinationState combinationState = new CombinationState(UnitOfWork, this);
            this.OnCombinationStatesChanged(combinationState, ActionType.Add);
            return combinationState;
        }

        public void RemoveCombinationState(ICombinationState state)
        {
            // Same rule as RemoveParameter: a state that is not in this combination throws, and a
            // found state is deleted before the Remove event fires.
            var contains = CombinationStates.Contains<ICombinationState>(state);

            if (contains)
                ((ObjectBase)state).Delete();
            else
                throw new ArgumentOutOfRangeException("state");

            this.OnCombinationStatesChanged(state, ActionType.Remove);
        }

        protected virtual void OnCombinationStatesChanged(ICombinationState combinationState, ActionType action)
        {
            if (this.CombinationStatesCollectionChanged != null)
            {
                var e = new CollectionChangedEventArgs<ICombinationState>(action, combinationState);
                this.CombinationStatesCollectionChanged(this, e);
            }
        }

        #endregion

        public string GetCombinationResult(IDictionary<string, string> states)
        {
            // The map must have exactly one key per parameter and must name every parameter;
            // otherwise the result is null.
            if (states.Keys.Count != Parameters.Count())
                return null;
            
            foreach (var parameter in Parameters)
            {
                if(!states.ContainsKey(parameter.Name))
                {
                    return null;
                }
            }

            // States are checked in collection order and the first full match wins. For example,
            // with parameters A and B and input {A:"1", B:"2"}, a state holding A=1 and B=2
            // returns its Result. A state with no parameter states matches any input.
            foreach (var combinationState in CombinationStates)
            {
                bool isEqual = true;
                foreach (var parameterState in combinationState.ParameterStates)
                {
                    isEqual &= states[parameterState.Parameter.Name].IsEqual(parameterState.Value);
                }

                if (isEqual)
                {
                    return combinationState.Result;
                }
            }
            
            return null;
        }

        public bool Equals(Combination obj)
        {
            if (ReferenceEquals(null, obj)) return false;

            if (ReferenceEquals(this, obj)) return true;
            
            // IsSame is the base-class identity check, and the description and parameter set must
            // match as well.
            if (!this.IsSame(obj)) return false;

            if (!this.Description.IsEqual(obj.Description)) return false;

            // Equal counts plus containment of each of this combination's parameters means both
            // hold the same parameters.
            if(obj.Parameters.Count() != this.Parameters.Count())
                return false;

            foreach (var parameter in this.Parameters)
            {
                if(!obj.Parameters.Contains(parameter))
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
            return Equals(obj as Combination);
        }

        public override int GetHashCode()
        {
            // Combines the base hash with the description's hash, or 0 for a null description,
            // multiplying by 397 to spread the bits.
            return base.GetHashCode() * 397 ^ (Description != null ? Description.GetHashCode() : 0);
        }

        public static bool operator ==(Combination left, Combination right)
        {
            // The static object.Equals handles nulls and then calls the overridden Equals.
            return Equals(left, right);
        }

        public static bool operator !=(Combination left, Combination right)
        {
            return !Equals(left, right);
        }
    }
}
