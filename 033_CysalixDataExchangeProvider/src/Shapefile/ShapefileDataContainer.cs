/*
 * Wraps a core DataContainer for shapefile data and passes table access, creation, removal and
 * Validate straight through to it. It reports its own fixed domain name "Shapefile" and table
 * description. Its one piece of shapefile logic is MetadataValidation, which applies the
 * 10-character column-name cut of dBASE headers. Clashes in the cut names come back as validation
 * results rather than surfacing later.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Cysalix.Common.Util;
using Cysalix.DataExchange.Core;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace Cysalix.DataExchange.Provider.Shapefile
{
    internal class ShapefileDataContainer : IDataContainer
    {
        private const string DOMAIN_NAME = "Shapefile";

        private const string tableDescription = "Shapefile Worksheets";
        private const string columnDescription = "DBase Columns";

        /// <summary>
        /// Holds the tables and does the validation; every ITable member of this class reads from
        /// or forwards to it.
        /// </summary>
        private readonly DataContainer dataContainer;

        public ShapefileDataContainer(DataSet dataSet, bool allowCreateTable, string domainName)
        {
            // The wrapped container is created with this class's DomainName, the constant
            // "Shapefile".
            dataContainer = new DataContainer(dataSet, allowCreateTable, DomainName);
        }

        public DataSet DataSet
        {
            get { return dataContainer.DataSet; }
        }

        public string DomainName
        {
            get { return DOMAIN_NAME; }
        }

        public string TableDescription
        {
            get { return tableDescription; }
        }

        public IEnumerable<ITable> Tables
        {
            get { return dataContainer.Tables; }
        }

        public ITable this[string tableName]
        {
            get { return dataContainer[tableName]; }
        }

        public bool AllowCreateTable
        {
            get { return dataContainer.AllowCreateTable; }
        }

        public ITable AddNewTable(string tableName)
        {
            return dataContainer.AddNewTable(tableName);
        }

        public void RemoveTable(ITable table)
        {
            dataContainer.RemoveTable(table);
        }

        public bool ContainsTable(ITable table)
        {
            return dataContainer.ContainsTable(table);
        }

        /// <summary>
        /// Reports each column whose display name, cut to its first 10 characters, equals an
        /// earlier column's cut name in the same table. The first column keeps the name and gets no
        /// result, and the comparison is case-sensitive. Example: "MaintenanceDate" and
        /// "MaintenanceCost" both become "Maintenanc", so the second is flagged.
        /// </summary>
        public ValidationResults MetadataValidation()
        {
            ValidationResults validationResults = new ValidationResults();
            foreach (ITable table in this.Tables)
            {
                // The map runs from cut name to the first full display name that produced it. It
                // is reset for each table, so equal cut names in different tables are not
                // reported.
                var conflictKeys = new Dictionary<string, string>();
                foreach (IColumn column in table.Columns)
                {
                    var colName = column.DisplayName;
                    // Same 10-character cut that ShapefileHelper.WriteTo applies to header names.
                    if (colName.Length > 10)
                        colName = colName.Substring(0, 10);
                    // The result is keyed by the column's FieldName, while the clash is found on
                    // its DisplayName.
                    if (conflictKeys.Keys.Contains(colName))
                        validationResults.AddResult(new ValidationResult(
                            string.Format("When trimmed to 10 characters, conflicts with {0}", conflictKeys[colName]),
                            table, column.FieldName, null, null));
                    else
                        conflictKeys.Add(colName, column.DisplayName);
                }
            }

            
            // With no tables, or no clashing names, the result set is empty.
            return validationResults;
        }

        public ValidationResults Validate()
        {
            return dataContainer.Validate();
        }

        public event EventHandler<EventArgs<ITable>> TableAdded;
        public event EventHandler<EventArgs<ITable>> TableRemoved;
    }
}
