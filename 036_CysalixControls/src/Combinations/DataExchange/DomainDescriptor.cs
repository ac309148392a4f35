/*
 * Tells the data-exchange base which four combination types it imports, which
 * CombinationDataContainer table each reads and which single column of that table is written into
 * which property. The three Define methods fill collections held by DomainDescriptorBase, keyed by
 * the interface type.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Cysalix.Controls.Combinations.Interfaces;
using Cysalix.DataExchange.Core;

namespace Cysalix.Controls.Combinations.DataExchange
{
    /// <summary>
    /// Which table of a <see cref="CombinationDataContainer"/> each kind of combination object
    /// comes from, and which column sets which property (the others find the object and its
    /// parents); parents come before their children.
    /// </summary>
    public class DomainDescriptor : DomainDescriptorBase
    {
        public DomainDescriptor(CombinationDataContainer dataContainer)
            : base(dataContainer)
        {
        }

        protected override void DefineDomainObjects()
        {
            domainObjects.Add(typeof(ICombination));
            domainObjects.Add(typeof(IParameter));
            domainObjects.Add(typeof(ICombinationState));
            domainObjects.Add(typeof(IParameterState));
        }

        protected override void DefineTypeMappings()
        {
            typeMappings.Add(typeof(ICombination), CombinationDataContainer.COMBINATION);
            typeMappings.Add(typeof(IParameter), CombinationDataContainer.PARAMETER);
            typeMappings.Add(typeof(ICombinationState), CombinationDataContainer.COMBINATION_STATE);
            typeMappings.Add(typeof(IParameterState), CombinationDataContainer.PARAMETER_STATE);
        }

        protected override void DefineDomainMappings()
        {
            // Each type gets exactly one setter, for Description, Name, Result or Value; the other
            // columns of its table set no property here.
            domainMappings.Add(typeof(ICombination), setter<ICombination>(CombinationDataContainer.DESCRIPTION, "Description"));
            domainMappings.Add(typeof(IParameter), setter<IParameter>(CombinationDataContainer.NAME, "Name"));
            domainMappings.Add(typeof(ICombinationState), setter<ICombinationState>(CombinationDataContainer.RESULT, "Result"));
            domainMappings.Add(typeof(IParameterState), setter<IParameterState>(CombinationDataContainer.VALUE, "Value"));
        }

        private static IEnumerable<KeyValuePair<string, PropertySetter>> setter<T>(string column, string property)
        {
            // The property is looked up by name on the interface through TypeDescriptor, which
            // lists only properties declared on T itself; a name not found gives null.
            return new Dictionary<string, PropertySetter> { { column, new PropertySetter(TypeDescriptor.GetProperties(typeof(T))[property]) } };
        }
    }
}
