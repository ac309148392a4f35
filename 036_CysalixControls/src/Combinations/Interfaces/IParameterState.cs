/*
 * Describes the persisted value that one parameter holds within one combination state, linked back
 * to both and raising ValueChanged.
 */
using System;
using Cysalix.Common.Util;
using Cysalix.Data.Entity;

namespace Cysalix.Controls.Combinations.Interfaces
{
    public interface IParameterState : IPersistenceObject
    {
        ICombinationState CombinationState { get; }
        IParameter Parameter { get; }

        string Value { get; set; }
        event EventHandler<SimplePropertyChangedEventArgs<string>> ValueChanged;
    }
}
