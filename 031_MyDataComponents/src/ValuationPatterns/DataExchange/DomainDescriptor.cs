/*
 * Tells the data-exchange framework which domain interfaces take part in valuation-pattern
 * exchange, which container table each one maps to, and which table column feeds which interface
 * property. The three Define overrides fill the base class's domainObjects, typeMappings and
 * domainMappings collections. They read table and column names from the
 * ValuationPatternDataContainer given to the constructor, through the DataContainer property.
 */
using System.Collections.Generic;
using MyData.Components.ValuationPatterns.Data.Interfaces;
using System.ComponentModel;
using MyData.Components.ValuationPatterns.Views.DataWrapper;
using Cysalix.DataExchange.Core;

namespace MyData.Components.ValuationPatterns.DataExchange
{
    public class DomainDescriptor : DomainDescriptorBase
    {
        /// <summary>
        /// Casts the container stored by the base class back to its concrete type so the typed
        /// Pattern and PatternState tables can be reached.
        /// </summary>
        private ValuationPatternDataContainer DataContainer
        {
            get { return (ValuationPatternDataContainer) this.dataContainer; }
        }

        public DomainDescriptor(ValuationPatternDataContainer dataContainer)
            : base(dataContainer)
        {
        }

        protected override void DefineDomainObjects()
        {
            this.domainObjects.Add(typeof (IValuationPattern));
            this.domainObjects.Add(typeof (IValuationPatternState));
        }

        protected override void DefineTypeMappings()
        {
            this.typeMappings.Add(typeof (IValuationPattern), this.DataContainer.Pattern.TableName);
            this.typeMappings.Add(typeof (IValuationPatternState), this.DataContainer.PatternState.TableName);
        }

        protected override void DefineDomainMappings()
        {
            this.domainMappings.Add(typeof (IValuationPattern), getPatternProperties(this.DataContainer.Pattern));
            this.domainMappings.Add(typeof (IValuationPatternState),
                                    getPatternStateProperties(this.DataContainer.PatternState));
        }

        /// <summary>
        /// Keys are container column names and values wrap the IValuationPattern property that each
        /// column sets; for patterns only Description is mapped.
        /// </summary>
        private static IEnumerable<KeyValuePair<string, PropertySetter>> getPatternProperties(
            ValuationPatternDataContainer.PatternDataTable table)
        {
            var properties = new Dictionary<string, PropertySetter>();
            // Properties are looked up by name string, and the collection's indexer returns null
            // for a name that does not exist, so renaming an interface property also means
            // renaming it here.
            PropertyDescriptorCollection propertyCollection = TypeDescriptor.GetProperties(typeof (IValuationPattern));

            

            properties.Add(table.DescriptionColumn.ColumnName, new PropertySetter(propertyCollection["Description"]));

            return properties;
        }

        /// <summary>
        /// Here the column names differ from the property names: SPI sets ConditionScore,
        /// Description sets Condition, and the RUL and WDV percentage columns set RULResult and
        /// WDVResult.
        /// </summary>
        private static IEnumerable<KeyValuePair<string, PropertySetter>> getPatternStateProperties(
            ValuationPatternDataContainer.PatternStateDataTable table)
        {
            var properties = new Dictionary<string, PropertySetter>();
            PropertyDescriptorCollection propertyCollection = TypeDescriptor.GetProperties(typeof (IValuationPatternState));

            properties.Add(table.SPIColumn.ColumnName, new PropertySetter(propertyCollection["ConditionScore"]));
            properties.Add(table.DescriptionColumn.ColumnName, new PropertySetter(propertyCollection["Condition"]));
            properties.Add(table.RULPercentageColumn.ColumnName, new PropertySetter(propertyCollection["RULResult"]));
            properties.Add(table.WDVPercentageColumn.ColumnName, new PropertySetter(propertyCollection["WDVResult"]));
            return properties;
        }
    }
}
