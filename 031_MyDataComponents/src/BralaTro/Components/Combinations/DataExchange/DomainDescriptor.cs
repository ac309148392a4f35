using System.Collections.Generic;
using System.ComponentModel;
using Cysalix.DataExchange.Core;
using Cysalix.Controls.Combinations.Interfaces;

namespace MyData.Components.Combinations.DataExchange
{
    /// <summary>
    /// Declares which state types are exported, which table each maps to, and which column each
    /// property is bound to.
    /// </summary>
    public class DomainDescriptor : DomainDescriptorBase
    {
        private MDCombinationDataContainer DataContainer
        {
            // The constructor only takes an MDCombinationDataContainer, so this cast holds for
            // containers passed in that way.
            get { return (MDCombinationDataContainer)dataContainer; }
        }

        public DomainDescriptor(MDCombinationDataContainer ds)
            : base(ds)
        {

        }

        /// <summary>
        /// Defines the objects which will be exported
        /// </summary>
        protected override void DefineDomainObjects()
        {
            domainObjects.Add(typeof(ICombinationState));
            domainObjects.Add(typeof(IParameterState));
        }

        /// <summary>
        /// Defines how the object (DomainObjects) should be exported. This
        /// is accomplished by mapping one object (DomainObject) to a database table
        /// The keys are the types defined in DomainObjects. The values are the table
        /// name in the datacontainer.
        /// </summary>
        protected override void DefineTypeMappings()
        {
            typeMappings.Add(typeof(ICombinationState), DataContainer.CombinationState.TableName);
            typeMappings.Add(typeof(IParameterState), DataContainer.ParameterState.TableName);
        }

        /// <summary>
        /// Maps the object's properties to the database columns.
        /// </summary>
        protected override void DefineDomainMappings()
        {
            domainMappings.Add(
                typeof(ICombinationState),
                getCombinationStateProperties(DataContainer.CombinationState));

            domainMappings.Add(
                typeof(IParameterState),
                getParameterStateProperties(DataContainer.ParameterState));

        }

        private static IEnumerable<KeyValuePair<string, PropertySetter>> getParameterStateProperties(MDCombinationDataContainer.ParameterStateDataTable table)
        {
            var propertyMapping = new Dictionary<string, PropertySetter>();
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(typeof(IParameterState));

            // Only Value is mapped. The id and link columns are used by ImportHelper to find the
            // entity, not to set properties.
            propertyMapping.Add(table.ValueColumn.ColumnName, new PropertySetter(properties["Value"]));

            return propertyMapping;
        }

        private static IEnumerable<KeyValuePair<string, PropertySetter>> getCombinationStateProperties(MDCombinationDataContainer.CombinationStateDataTable table)
        {
            var propertyMapping = new Dictionary<string, PropertySetter>();
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(typeof(ICombinationState));

            // The Result property is bound to the ResultValue column, whose name is not the same
            // as the property's.
            propertyMapping.Add(table.ResultValueColumn.ColumnName, new PropertySetter(properties["Result"]));

            return propertyMapping;
        }
    }
}
