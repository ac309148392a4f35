/*
 * Builds a single-table contact data set for the data exchange framework and passes most
 * IDataContainer members through to a wrapped DataContainer. For an export, the constructor copies
 * every contact record into a row; for an import, the table starts empty. FilterImportData can
 * later cut the table's columns down to those named by a mapping. The table name read in the
 * constructor serves as the domain name, as the description text and as the only table lookup key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Cysalix.Common.Util;
using Cysalix.DataExchange.Core;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using MyData.Util;

namespace MyData.Components.Contact.DataExchange
{
    /// <summary>
    /// Represents a data source that contains a single table with contact data.
    /// </summary>
    public class AddressBookDataContainer : IDataContainer
    {
        /// <summary>
        /// Reported through AllowCreateTable; it matches AddNewTable and RemoveTable, which both
        /// throw.
        /// </summary>
        private const bool AllowNewTables = false;
        public string KeyColumnName = "uniqueID";
        /// <summary>
        /// Name of the first table of a fresh ContactDataSet, captured once in the constructor.
        /// </summary>
        private readonly string _tableName;
        private readonly bool _isImportOperation;
        /// <summary>
        /// Holds the same data set the constructor filled; Tables, ContainsTable and both
        /// validations read from it.
        /// </summary>
        private readonly DataContainer _dataContainer;

        public AddressBookDataContainer(IEnumerable<IContactRecord> collection, bool isImportOperation)
        {
            var dataSet = new ContactDataSet();
            var tableNew = (ContactDataSet.ContactListDataTable)dataSet.Tables[0];
            _tableName = (tableNew as DataTable).TableName;
            _isImportOperation = isImportOperation;

            // On an import, or when the collection is null, no rows are added and the container
            // exposes only the table's columns.
            if (!isImportOperation && collection != null)
            {
                tableNew.BeginInit();
                foreach (var item in collection)
                {
                    var dataRow = (ContactDataSet.ContactListRow)tableNew.NewRow();
                    dataRow.businessAddressCity = item.BusinessAddressCity;
                    dataRow.businessAddressCountry = item.BusinessAddressCountry;
                    dataRow.businessAddressPostalCode = item.BusinessAddressPostalCode;
                    dataRow.businessAddressStateOrProvince = item.BusinessAddressStateOrProvince;
                    dataRow.businessAddressStreet = item.BusinessAddressStreet;
                    dataRow.businessFax = item.BusinessFax;
                    dataRow.businessHomepage = item.BusinessHomepage;
                    dataRow.businessPager = item.BusinessPager;
                    dataRow.businessPhone = item.BusinessPhone;
                    // A null Rate is not copied, so that column keeps whatever the new row started
                    // with.
                    if (item.Rate.HasValue) dataRow.rate = item.Rate;
                    dataRow.rateType = item.RateType;
                    dataRow.code = item.Code;
                    dataRow.companyAbn = item.CompanyAbn;
                    dataRow.companyName = item.CompanyName;
                    dataRow.department = item.Department;
                    dataRow.emailAddress = item.EmailAddress;
                    dataRow.firstname = item.Firstname;
                    dataRow.homeAddressCity = item.HomeAddressCity;
                    dataRow.homeAddressCountry = item.HomeAddressCountry;
                    dataRow.homeAddressPostalCode = item.HomeAddressPostalCode;
                    dataRow.homeAddressStateOrProvince = item.HomeAddressStateOrProvince;
                    dataRow.homeAddressStreet = item.HomeAddressStreet;
                    dataRow.homeFax = item.HomeFax;
                    dataRow.homeHomepage = item.HomeHomepage;
                    dataRow.homePhone = item.HomePhone;
                    dataRow.jobTitle = item.JobTitle;
                    dataRow.middlename = item.Middlename;
                    dataRow.mobile = item.Mobile;
                    dataRow.notes = item.Notes;
                    dataRow.surname = item.Surname;
                    dataRow.title = item.Title;
                    // Convert.ToInt32 throws for an EntryID that is not numeric or does not fit an
                    // int, which aborts the whole constructor; a null EntryID becomes 0.
                    dataRow.uniqueID = Convert.ToInt32(item.EntryID);
                    tableNew.Rows.Add(dataRow);
                }
                tableNew.EndInit();
            }

            // Created after the rows are added, so the container wraps the already populated
            // table.
            _dataContainer = new DataContainer(dataSet, false, tableNew.TableName);
        }

        #region - IDataContainer -

        public string DomainName
        {
            get { return _tableName; }
        }

        public string TableDescription
        {
            // A table named X gives the text "X Tables".
            get { return string.Format("{0} Tables", _tableName); }
        }

        #region Tables

        public IEnumerable<ITable> Tables
        {
            get { return _dataContainer.Tables; }
        }

        public ITable this[string tableName]
        {
            // The argument is ignored: any name returns the single table stored under _tableName.
            get { return _dataContainer[_tableName]; }
        }

        public bool AllowCreateTable
        {
            get { return AllowNewTables; }
        }

        public ITable AddNewTable(string tableName)
        {
            throw new NotSupportedException();
        }

        public void RemoveTable(ITable table)
        {
            throw new NotSupportedException();
        }

        public bool ContainsTable(ITable table)
        {
            return _dataContainer.ContainsTable(table);
        }

        #endregion

        #region Validation

        public ValidationResults MetadataValidation()
        {
            return _dataContainer.MetadataValidation();
        }

        public ValidationResults Validate()
        {
            return _dataContainer.Validate();
        }

        #endregion

        #region Events

        public event EventHandler<EventArgs<ITable>> TableAdded;
        public event EventHandler<EventArgs<ITable>> TableRemoved;

        #endregion
        #endregion

        /// <summary>
        /// Drops every column whose Caption matches no mapping's TargetColumn text, for example
        /// columns A, B, C with a mapping only to B leave just B. It does nothing when
        /// mappingDetails is null, when there is no mapping for the first table, or when that
        /// mapping has no entries.
        /// </summary>
        public void FilterImportData(MappingDetails mappingDetails)
        {
            if (null == mappingDetails)
            {
                return;
            }

            var dataSet = _dataContainer.DataSet;
            var dataTable = (ContactDataSet.ContactListDataTable)dataSet.Tables[0];
            // The mapping is looked up for the first table only, since the container holds just
            // one.
            var seedTable = _dataContainer.Tables.First();
            var mappingData = mappingDetails.GetMapping(seedTable);

            if (null == mappingData)
            {
                return;
            }

            var targetColumns = mappingData.Mappings;

            if (null == targetColumns || !targetColumns.Any())
            {
                return;
            }

            // Columns are gathered first and removed after the loop, because removing them while
            // enumerating Columns would change the collection being iterated.
            var columnsToRemove = new List<DataColumn>();

            dataTable.BeginInit();

            foreach (DataColumn column in dataTable.Columns)
            {
                var hasMapping = targetColumns.Any(x => x.TargetColumn.ToString() == column.Caption);

                if (!hasMapping)
                {
                    columnsToRemove.Add(column);
                }
            }

            // Remove all the columns that weren't mapped.
            columnsToRemove.ForEach(x => dataTable.Columns.Remove(x));

            dataTable.EndInit();
        }
    }
}
