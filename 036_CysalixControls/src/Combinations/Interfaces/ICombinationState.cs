/*
 * Describes one persisted state of a combination: a result string with its change event, plus
 * parameter states that can be reached by indexing with a parameter or by enumerating them.
 */
using System;
using System.Collections.Generic;
using Cysalix.Common.Util;
using Cysalix.Data.Entity;

namespace Cysalix.Controls.Combinations.Interfaces
{
    public interface ICombinationState : IPersistenceObject
    {
        ICombination Combination { get; }

        string Result { get; set; }
        event EventHandler<SimplePropertyChangedEventArgs<string>> ResultChanged;

        IParameterState this[IParameter parameter] { get; }

        IEnumerable<IParameterState> ParameterStates { get; }
    }
}
