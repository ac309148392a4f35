/*
 * Wraps customer records in a one-table typed dataset for the data exchange framework and attaches
 * field checks to it. For an export the constructor copies name, address, phone and email fields
 * from each XPO Customer into rows; for an import it leaves the table empty so mapped data can
 * fill it. Every column gets the same rule, which routes by field name to one of the private
 * validators, and each failure is added to a shared ValidationResults. Validate runs those rules
 * over the stored rows, and ValidateTargetMapping runs them over the mapped target table during an
 * import. The set of tables is fixed, so adding or removing a table throws.
 */
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Cysalix.Common.Util;
using Cysalix.DataExchange.Core;
using DevExpress.Xpo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace MyData.MyWork.DataExchange.Customer
{
    public class CustomerDataContainer : IDataContainer
    {
     
        /// <summary>
        /// Read by AllowCreateTable; it matches AddNewTable and RemoveTable throwing
        /// NotSupportedException.
        /// </summary>
        private const bool ALLOW_NEW_TABLES = false;
        public string KeyColumnName = "Oid";

        /// <summary>
        /// Name of the typed dataset's first table, captured in the constructor and exposed as
        /// DomainName.
        /// </summary>
        private readonly string _tableName;
        private readonly DataContainer _dataContainer;
        /// <summary>
        /// Chooses between filling rows from the collection and leaving the table empty, and turns
        /// on the target mapping check.
        /// </summary>
        private readonly bool _isImportOperation;

           
        /// <summary>
        /// Create a new DataContainer holding the customer records
        /// </summary>
        public CustomerDataContainer(XPCollection collection, bool isImportOperation)
        {
            var dataset = new CustomerDataSet();
            // The customer dataset is expected to hold its customer table at index 0; the cast
            // fails if it does not.
            var table = (CustomerDataSet.CustomerDataTable)dataset.Tables[0];
            _tableName = table.TableName;
            _isImportOperation = isImportOperation;
            
            // On import, or when no collection is given, only the table schema is wrapped and no
            // rows are added.
            if (!isImportOperation && collection != null)
            {
                table.BeginInit();

                foreach (Entity.XPO.Customer customer in collection)
                {
                    // NewRow builds a row with the table's schema, but it is not part of the table
                    // until Rows.Add below.
                    var row = (CustomerDataSet.CustomerRow)table.NewRow();
                   
                    row.BusinessNumber = customer.BusinessNumber;
                    row.BusinessPostCode = customer.BusinessPostCode;
                    row.BusinessState = customer.BusinessState;
                    row.BusinessStreetName = customer.BusinessStreetName;
                    row.BusinessStreetNumber = customer.BusinessStreetNumber;
                    row.BusinessSuburb = customer.BusinessSuburb;
                    row.EmailAddress1 = customer.EmailAddress1;
                    row.EmailAddress2 = customer.EmailAddress2;
                    row.FaxNumber = customer.FaxNumber;
                    row.GivenName = customer.GivenName;
                    row.HomeNumber = customer.HomeNumber;
                    row.HomePostCode = customer.HomePostCode;
                    row.HomeState = customer.HomeState;
                    row.HomeStreetName = customer.HomeStreetName;
                    row.HomeStreetNumber = customer.HomeStreetNumber;
                    row.HomeSuburb = customer.HomeSuburb;
                    row.MobileNumber = customer.MobileNumber;
                    row.Surname = customer.Surname;

                    table.Rows.Add(row);
                }

                table.EndInit();
            }
          
            _dataContainer = new DataContainer(dataset, false, table.TableName);
            // Fetches the wrapped table by the same name just passed in, so rules can be set on
            // its columns.
            var dataTable = _dataContainer[table.TableName];

            //add some custome validation rules
            foreach (IColumn iColumn in dataTable.Columns)
            {
                // Every column carries the same rule; CustomerValidationRules picks the check from
                // the column's FieldName.
                iColumn.ValidationRule = new RowValidationDelegate(CustomerValidationRules);
            }
        }
        
       
        #region Implementation of IDataContainer

        public string DomainName { get { return _tableName; } }

        public string TableDescription
        {
            // For a table named Customer this yields "Customer Tables".
            get { return String.Format("{0} Tables", _tableName); }
        }

        public IEnumerable<ITable> Tables
        {
            get { return _dataContainer.Tables; }
        }

        public ITable this[string tableName]
        {
            get { return _dataContainer[_tableName]; }
        }

        public bool AllowCreateTable
        {
            get { return ALLOW_NEW_TABLES; }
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

        public ValidationResults MetadataValidation()
        {
            return _dataContainer.MetadataValidation();
        }

        public ValidationResults Validate()
        {
            var results = new ValidationResults();
            // Only the first table is checked; with no table the empty result set is returned,
            // which counts as valid.
            var table = _dataContainer.Tables.FirstOrDefault();
            if (table == null) return results;

            foreach (Row row in table.Rows)
            {
                var rowItem = (CustomerDataSet.CustomerRow)row.DataRow;

                // Rows with no underlying DataRow are skipped.
                if (rowItem == null) continue;

                // Runs all column rules on the row, adding every failure to the shared results.
                ValidateCustomer(ref table, row, results);
            }

            return results;
        }

        public event EventHandler<EventArgs<ITable>> TableAdded;
        public event EventHandler<EventArgs<ITable>> TableRemoved;

        /// <summary>
        /// Override target mapping validation
        /// </summary>
        /// <param name="targetMappingDetails"></param>
        /// <returns></returns>
        public bool ValidateTargetMapping(ref MappingDetails targetMappingDetails)
        {

            // Export operations skip this check and always accept the mapping.
            if (!_isImportOperation) return true;

            var results = new ValidationResults();
            // Only the first target table is checked; no table counts as a valid mapping.
            var targetMappingTable = targetMappingDetails.Target.Tables.FirstOrDefault();

            if (targetMappingTable == null)
            {
                return true;
            }

            foreach (Row row in targetMappingTable.Rows)
            {
                ValidateCustomer(ref targetMappingTable, row, results);
            }

            // IsValid is true only when no rule added a result, so one bad field in one row
            // rejects the whole mapping.
            var isValid = results.IsValid;

            return isValid;
        }

        #endregion
       
        /// <summary>
        /// Applies the rules for every column of the given table to one row, so a column missing
        /// from that table is never checked.
        /// </summary>
        private void ValidateCustomer(ref ITable targetMappingTable, Row rowItem, ValidationResults validationResults)
        {
            foreach (IColumn iColumn in targetMappingTable.Columns)
            {
                CustomerValidationRules(rowItem, iColumn, validationResults);                
            }
        }

        
        /// <summary>
        /// Columns with no matching FieldName add nothing, so those fields are accepted as they
        /// are.
        /// </summary>
        private void CustomerValidationRules(IRow row, IColumn column, ValidationResults results)
        {            
            

            if (column.FieldName == "BusinessNumber") validateBusinessNumber(row, column, results);
            if (column.FieldName == "BusinessStreetName") validateBusinessStreetName(row, column, results);
            if (column.FieldName == "EmailAddress1" || column.FieldName == "EmailAddress2") validateEmailAddress(row, column, results);
            if (column.FieldName == "FaxNumber") validateFaxNumber(row, column, results);
            if (column.FieldName == "HomeNumber") validateHomeNumber(row, column, results);
            if (column.FieldName == "HomeStreetName") validateHomeStreetName(row, column, results);
            if (column.FieldName == "MobileNumber") validateMobileNumber(row, column, results);
            // Both name columns lead to one combined check that reads the two values from the row,
            // whatever column triggered it.
            if (column.FieldName == "GivenName" || column.FieldName == "Surname")
            {
                // Columns are looked up in the wrapped table by field name; First throws if either
                // is missing.
                var surnameColumn = _dataContainer.Tables.First().Columns.First(f => f.FieldName == "GivenName");
                var givennameColumn = _dataContainer.Tables.First().Columns.First(f => f.FieldName == "Surname");

                validateGivenameSurname(row, surnameColumn, givennameColumn, results);
            }

        }

        #region Validation methods

        /// <summary>
        /// Validates the business phone number using regex
        /// </summary>
        /// <param name="row"></param>
        /// <param name="column"></param>
        /// <param name="results"></param>
        private void validateBusinessNumber(IRow row, IColumn column, ValidationResults results)
        {
            var value = row.GetValue<string>(column);
            // Null or empty values skip the check, so blank phone fields pass.
            if (!String.IsNullOrEmpty(value))
            {
                // Allows only digits, parentheses, slash, plus, space and hyphen from start to
                // end: "(02) 9876-5432" passes, "0412 abc" fails.
                var mAssetIdValidate = Regex.Match(value, @"^([0-9\(\)\/\+ \-]*)$", RegexOptions.IgnoreCase);
                if (!mAssetIdValidate.Success)
                {
                    results.AddResult(new ValidationResult("The phone number doesn't match australian phone number format", row, column.FieldName, string.Empty, null));
                }
            }
        }

        private void validateBusinessStreetName(IRow row, IColumn column, ValidationResults results)
        {
            var value = row.GetValue<string>(column);
            if (!String.IsNullOrEmpty(value))
            {
                // A non-empty value of 999 characters passes; 1000 or more is rejected.
                if (value.Length <= 0 || value.Length >= 1000)
                {
                    results.AddResult(new ValidationResult("Street name could not over 1000 characters", row, column.FieldName, string.Empty, null));
                }
            }
           
        }

        private void validateEmailAddress(IRow row, IColumn column, ValidationResults results)
        {
            var value = row.GetValue<string>(column);
            if (!String.IsNullOrEmpty(value))
            {
                var mAssetIdValidate = Regex.Match(value, @"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*",
                                                   RegexOptions.IgnoreCase);
                if (!mAssetIdValidate.Success)
                {
                    results.AddResult(new ValidationResult("Invalid email address", row, column.FieldName,
                                                           string.Empty, null));
                }
            }
            
        }

        private void validateFaxNumber(IRow row, IColumn column, ValidationResults results)
        {
            var value = row.GetValue<string>(column);
            if (!String.IsNullOrEmpty(value))
            {
                // Same character set as the business number check.
                var mAssetIdValidate = Regex.Match(value, @"^([0-9\(\)\/\+ \-]*)$", RegexOptions.IgnoreCase);
                if (!mAssetIdValidate.Success)
                {
                    results.AddResult(new ValidationResult("The phone number doesn't match australian phone number format", row, column.FieldName, string.Empty, null));
                }
            }
        }

        private void validateHomeNumber(IRow row, IColumn column, ValidationResults results)
        {
            var value = row.GetValue<string>(column);
            if (!String.IsNullOrEmpty(value))
            {
                // Same character set as the business number check.
                var mAssetIdValidate = Regex.Match(value, @"^([0-9\(\)\/\+ \-]*)$", RegexOptions.IgnoreCase);
                if (!mAssetIdValidate.Success)
                {
                    results.AddResult(new ValidationResult("The phone number doesn't match australian phone number format", row, column.FieldName, string.Empty, null));
                }
            }
        }

        private void validateHomeStreetName(IRow row, IColumn column, ValidationResults results)
        {
            var value = row.GetValue<string>(column);
            if (!String.IsNullOrEmpty(value))
            {
                // Same 1000-character limit as the business street name check.
                if (value.Length <= 0 || value.Length >= 1000)
                {
                    results.AddResult(new ValidationResult("Street name could not over 1000 characters", row, "HomeStreetName", string.Empty, null));
                }
            }
           
        }

        private void validateMobileNumber(IRow row, IColumn column, ValidationResults results)
        {
            var value = row.GetValue<string>(column);
            if (!String.IsNullOrEmpty(value))
            {
                // Same character set as the other phone checks.
                var mAssetIdValidate = Regex.Match(value, @"^([0-9\(\)\/\+ \-]*)$", RegexOptions.IgnoreCase);
                if (!mAssetIdValidate.Success)
                {
                    results.AddResult(new ValidationResult("The phone number doesn't match australian phone number format", row, "MobileNumber", string.Empty, null));
                }
            }
        }

        private void validateGivenameSurname(IRow row, IColumn surnameColumn, IColumn givennameColumn, ValidationResults results)
        {
            var valueGivename = row.GetValue<string>(givennameColumn);
            var valueSurname = row.GetValue<string>(surnameColumn);

            // Fails only when both names are null or empty; either one filled in is enough.
            if (String.IsNullOrEmpty(valueGivename) && string.IsNullOrEmpty(valueSurname))
            {
                results.AddResult(new ValidationResult("Please at least input the surname or given name", row, givennameColumn.FieldName, string.Empty, null));
            }
        }

        #endregion
    }
}
