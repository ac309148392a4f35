using System.Collections.Generic;
using System.ComponentModel;
using Cysalix.Data.ComboBox.Data;
using Cysalix.DataExchange.Core;

namespace MyData.Components.ComboBox.DataExchange
{
    /// <summary>
    /// Domain descriptor for combobox data exchange.Is used to,
    /// 1) Define domain objects
    /// 2) Define type mapping
    /// 3) Define domain mapping
    /// </summary>
    public class DomainDescriptor : DomainDescriptorBase
    {
        /// <summary>
        /// Combobox container to be used
        /// </summary>
        private ComboBoxItemDataContainer DataContainer { get { return (ComboBoxItemDataContainer)dataContainer; } }

        /// <summary>
        /// These names must match property names on IComboBoxRowItem. DomainDisplayHelper keeps its
        /// own copies of them, so rename both together.
        /// </summary>
        public static readonly string CollectionNamePropertyName = "CollectionName";
        public static readonly string ParentFormNamePropertyName = "ParentFormName";
        public static readonly string ItemValuePropertyName = "Value";

        /// <summary>
        /// Initializes a new instance of the <see cref="DomainDescriptor"/> class.
        /// </summary>
        /// <param name="dataContainer">The dataContainer.</param>
        public DomainDescriptor(ComboBoxItemDataContainer dataContainer)
            : base(dataContainer)
        {

        }

        /// <summary>
        /// Defines the domain objects.
        /// Uses to add the types of the domain objects to be used in data exchange.
        /// </summary>
        protected override void DefineDomainObjects()
        {
            domainObjects.Add(typeof(IComboBoxRowItem));
        }

        /// <summary>
        /// Defines the type mappings.
        /// Uses to add the type and corresponding cross reference type name in the dataset
        /// </summary>
        protected override void DefineTypeMappings()
        {
            // Records of this type are exchanged through the table whose name comes from the
            // ComboBoxItems table of the container.
            typeMappings.Add(typeof(IComboBoxRowItem), DataContainer.ComboBoxItems.TableName);
        }

        /// <summary>
        /// Defines the domain mappings.
        /// Uses to add the domain objects properties and data columns into value pair
        /// </summary>
        protected override void DefineDomainMappings()
        {
            domainMappings.Add(typeof(IComboBoxRowItem), GetComboBoxItemProperties(DataContainer.ComboBoxItems));
        }

        /// <summary>
        /// Gets the data column and domain property couple
        /// </summary>
        /// <param name="table">The table.</param>
        private static IEnumerable<KeyValuePair<string, PropertySetter>> GetComboBoxItemProperties(ComboBoxItemDataContainer.ComboBoxItemsDataTable table)
        {
            // Keyed by column name, so Add throws on a repeated column and each column maps to
            // exactly one property.
            var result = new Dictionary<string, PropertySetter>();

            // The indexer returns null for a name the interface does not expose, so a misspelled
            // constant is not caught here.
            var properties = TypeDescriptor.GetProperties(typeof(IComboBoxRowItem));
            result.Add(table.collectionNameColumn.ColumnName, new PropertySetter(properties[CollectionNamePropertyName]));
            result.Add(table.parentFormNameColumn.ColumnName, new PropertySetter(properties[ParentFormNamePropertyName]));
            result.Add(table.itemValueColumn.ColumnName, new PropertySetter(properties[ItemValuePropertyName]));

            return result;
        }



    }
}
