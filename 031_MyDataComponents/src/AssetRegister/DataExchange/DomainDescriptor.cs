/*
 * Describes a single DataRow-based domain to the data-exchange framework. The one domain type is
 * DataRow, mapped to the container's table name. Each column of that table becomes a dynamic
 * property that reads and writes the row by field name. Validation comes from the metadata:
 * DomainRules collects validators per field at construction, and MetadataRule runs them for a
 * given row and column. The three Define overrides fill inherited collections, and rules is
 * protected so subclasses can adjust validators after this constructor has run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using Cysalix.Common.Util;
using Cysalix.DataExchange.Core;
using MyData.Metadata;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace MyData.Components.AssetRegister.DataExchange
{
    public class DomainDescriptor : DomainDescriptorBase, IDomainDescriptor
    {
        protected readonly DomainRules rules;

        public DomainDescriptor(IXmlFormDataContainer dataContainer)
            : base(dataContainer)
        {
            // Built from the container's metadata fields, so only fields listed there get an entry
            // in the validator dictionary.
            rules = new DomainRules(DataContainer.Metadata.DataMetadata);
        }

        /// <summary>
        /// Casts the inherited dataContainer back to the interface the constructor accepted.
        /// </summary>
        private IXmlFormDataContainer DataContainer
        {
            get { return (IXmlFormDataContainer) dataContainer; }
        }

        protected override void DefineDomainObjects()
        {
            domainObjects.Add(typeof (DataRow));
        }

        protected override void DefineTypeMappings()
        {
            typeMappings.Add(typeof (DataRow), DataContainer.TableName);
        }

        protected override void DefineDomainMappings()
        {
            domainMappings.Add(typeof (DataRow), getProperties(DataContainer[DataContainer.TableName]));
        }

        /// <summary>
        /// Keyed by FieldName; Dictionary.Add throws ArgumentException if two columns share a field
        /// name.
        /// </summary>
        private IEnumerable<KeyValuePair<string, PropertySetter>> getProperties(ITable assetTable)
        {
            var dictionary = new Dictionary<string, PropertySetter>();

            foreach (IColumn column in assetTable.Columns)
            {
                dictionary.Add(column.FieldName, GetPropertySetter(column));
            }
            return dictionary;
        }

        protected static PropertySetter GetPropertySetter(IColumn column)
        {
            var propDescriptor = GetPropertyDescriptor(column.FieldName, column.DisplayName, column.DataType, column.IsReadOnly);
            return new PropertySetter(propDescriptor);
        }

        /// <summary>
        /// The getter and setter close over columnName, so each descriptor reads and writes one
        /// fixed column of whatever DataRow it is given. A read-only column gets a null setter.
        /// </summary>
        protected static PropertyDescriptor GetPropertyDescriptor(string columnName, string displayName,
                                                                  Type dataType, bool isReadOnly)
        {
            GetDelegate getter = o => ((DataRow) o)[columnName];
            
            SetDelegate setter = null;
            if (!isReadOnly)
            {
                setter = (o, newValue) =>
                             {
                                 if (isReadOnly)
                                 {
                                     return;
                                 }
                                 var dataRow = (DataRow) o;
                                 if (newValue == dataRow[columnName])
                                 {
                                     return;
                                 }
                                 
                                 // A null assignment is stored as DBNull.Value, the value a
                                 // DataRow uses for an empty column.
                                 if (newValue == null)
                                 {
                                     newValue = DBNull.Value;
                                 }
                                 dataRow[columnName] = newValue;
                             };
            }

            var propDesc = new DynamicPropertyDescriptor(typeof (DataRow), columnName, displayName, dataType, getter,
                                                         setter);
                                                         
            return propDesc;
        }

        public void MetadataRule(IRow row, IColumn column, ValidationResults results)
        {
            rules.MetadataRule(row, column, results);
        }

        /// <summary>
        /// Maps each metadata field's RefName to its list of validators. A field with no validators
        /// still gets an empty list, so a lookup by a known field name never returns null.
        /// </summary>
        protected class DomainRules
        {
            private readonly Dictionary<string, IList<IValidator>> validatorsByParameterName;

            internal DomainRules(IDataMetadata dataMetadata)
            {
                validatorsByParameterName = new Dictionary<string, IList<IValidator>>();

                foreach (IFieldItem item in dataMetadata.Fields)
                {
                    IEnumerable<IValidator> validators = dataMetadata.GetValidators(item.RefName);
                    var validatorList = validators == null ? new List<IValidator>() : validators.ToList();

                    // Add throws ArgumentException if two fields share a RefName.
                    validatorsByParameterName.Add(item.RefName, validatorList);
                }
            }

            public Dictionary<string, IList<IValidator>> ValidatorsByParameterName { get { return validatorsByParameterName; } }

            /// <summary>
            /// Runs the column's validators in order and stops at the first failure, so each call
            /// adds at most one result. Example: assetID has validators [A, B] and A fails, so one
            /// result carrying A's message is added and B never runs. Columns with no entry are
            /// skipped silently. The row must be a Cysalix Row, because the cast below needs its
            /// DataRow.
            /// </summary>
            public void MetadataRule(IRow row, IColumn column, ValidationResults results)
            {
                if (!validatorsByParameterName.ContainsKey(column.FieldName))
                {
                    return;
                }

                var aRow = (Cysalix.DataExchange.Core.Row)row;
                IList<IValidator> validators = validatorsByParameterName[column.FieldName];
                foreach (IValidator validator in validators)
                {
                    if (!validator.Validate(aRow.DataRow))
                    {
                        var vr = new ValidationResult(validator.ErrorMessage, row, column.FieldName, string.Empty, null);
                        results.AddResult(vr);
                        return;
                    }
                }
            }
        }
    }
}
