/*
 * Defines a persisted combination that has a description, named parameters and states, with change
 * events for each. Parameters and states are exposed as read-only sequences and are changed
 * through the Add and Remove methods. GetCombinationResult turns a dictionary of string states
 * into a result string.
 */
using System;
using System.Collections.Generic;
using Cysalix.Common.Util;
using Cysalix.Data.Entity;

namespace Cysalix.Controls.Combinations.Interfaces
{
    public interface ICombination : IPersistenceObject
    {
        string Description { get; set; }
        event EventHandler<SimplePropertyChangedEventArgs<string>> DescriptionChanged;

        IEnumerable<IParameter> Parameters { get; }
        event EventHandler<CollectionChangedEventArgs<IParameter>> ParametersCollectionChanged;

        IEnumerable<ICombinationState> CombinationStates { get; }
        event EventHandler<CollectionChangedEventArgs<ICombinationState>> CombinationStatesCollectionChanged;

        IParameter AddParameter();
        void RemoveParameter(IParameter parameter);

        ICombinationState AddCombinationState();
        void RemoveCombinationState(ICombinationState state);

        string GetCombinationResult(IDictionary<string, string> states);
    }
}
