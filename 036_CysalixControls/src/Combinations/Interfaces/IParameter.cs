using System;
using Cysalix.Common.Util;

namespace Cysalix.Controls.Combinations.Interfaces
{
    /// <summary>
    /// Belongs to one Combination. Setting Name raises NameChanged.
    /// </summary>
    public interface IParameter
    {
        ICombination Combination { get; }

        string Name { get; set; }
        event EventHandler<SimplePropertyChangedEventArgs<string>> NameChanged;
    }
}
