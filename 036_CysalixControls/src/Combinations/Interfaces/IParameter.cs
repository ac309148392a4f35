/*
 * Describes a persisted, named parameter that belongs to a combination and raises NameChanged when
 * its name changes.
 */
using System;
using Cysalix.Common.Util;
using Cysalix.Data.Entity;

namespace Cysalix.Controls.Combinations.Interfaces
{
    public interface IParameter : IPersistenceObject
    {
        ICombination Combination { get; }

        string Name { get; set; }
        event EventHandler<SimplePropertyChangedEventArgs<string>> NameChanged;
    }
}
