/*
 * Describes the address book domain to the data exchange base class. ContactRecord is registered
 * as the only domain object and is mapped to the container's table name. A property setter is
 * built for each column of that table. Each accessor casts the instance to MyDataContactRecord and
 * reads or writes it by the column's FieldName.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Cysalix.Common.Util;
using Cysalix.DataExchange.Core;
using MyData.Util;

namespace MyData.Components.Contact.DataExchange
{
    internal class DomainDescriptor : DomainDescriptorBase
    {
        private AddressBookDataContainer DataContainer
        {
            get { return (AddressBookDataContainer)dataContainer; }
        }

        public DomainDescriptor(AddressBookDataContainer dataContainer) : base(dataContainer) { }

        protected override void DefineDomainObjects()
        {
            domainObjects.Add(typeof(ContactRecord));
        }

        protected override void DefineTypeMappings()
        {
            typeMappings.Add(typeof(ContactRecord), DataContainer.DomainName);
        }

        protected override void DefineDomainMappings()
        {
            domainMappings.Add(typeof(ContactRecord), GetContactProperties(DataContainer[DataContainer.DomainName]));
        }

        #region - Helper Methods -

        /// <summary>
        /// Keys are column FieldNames; Dictionary.Add throws if two columns share a FieldName.
        /// </summary>
        private static IEnumerable<KeyValuePair<string, PropertySetter>> GetContactProperties(ITable contactTable)
        {
            var properties = new Dictionary<string, PropertySetter>();

            foreach (var column in contactTable.Columns)
            {
                var propertyDescriptor = GetPropertyDescriptor(column);
                properties.Add(column.FieldName, new PropertySetter(propertyDescriptor));
            }

            return properties;
        }

        private static PropertyDescriptor GetPropertyDescriptor(IColumn column)
        {
            GetDelegate getter = o => ((MyDataContactRecord)o)[column.FieldName];
            SetDelegate setter = null;

            // Read-only columns get a null setter, so the descriptor exposes them only for
            // reading.
            if (!column.IsReadOnly)
            {
                setter = (o, newValue) =>
                {
                    // Read-only status is checked again when the setter runs, not only when it is
                    // built.
                    if (column.IsReadOnly)
                    {
                        return;
                    }
                    MyDataContactRecord item = (MyDataContactRecord)o;
                    // This is a reference comparison on objects, so the write is skipped only when
                    // the very same instance is already stored.
                    if (newValue == item[column.FieldName])
                    {
                        return;
                    }

                    // Null is turned into DBNull before the string conversion, so a cleared value
                    // goes through the same conversion as any other value.
                    if (null == newValue)
                    {
                        newValue = System.DBNull.Value;
                    }

                    item[column.FieldName] = MDUtilities.ConvertToString(newValue);
                };
            }

            var propertyDescriptor = new DynamicPropertyDescriptor(typeof(MyDataContactRecord), column.FieldName, column.DisplayName, column.DataType, getter, setter);

            return propertyDescriptor;
        }

        #endregion
    }
}
