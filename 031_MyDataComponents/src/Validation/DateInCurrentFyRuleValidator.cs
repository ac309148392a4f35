/*
 * Checks one date column of a DataRow against the current financial year, as one of the IValidator
 * rules. Validate wraps the private predicate in a PredicateValidator on every call and returns
 * its answer. The predicate reads the column's Original version, so it judges the value as loaded
 * rather than as edited. Rows with no original version, or with a null or DBNull date, pass.
 */
using System;
using Cysalix.Common.Util;
using MyData.Components.ValuationPeriod;
using MyData.Metadata;
using System.Collections.Generic;
using System.Data;


namespace MyData.Components.Validation
{
    public class DateInCurrentFyRuleValidator : IValidator
    {
        public string ErrorMessage
        {
            get { return _errorMessage; }
        }

        public IEnumerable<string> Parameters
        {
            get { return new []{_dateField}; }
        }

        readonly string _dateField;

        private readonly string _errorMessage = "";

        public DateInCurrentFyRuleValidator(string dateField, string errorMessage)
        {          
            _dateField = dateField;
            _errorMessage = errorMessage;
        }

        public bool Validate(DataRow dataRow)
        {
            var predicateRule = new AssetRegister.AssetCategoryMetadata.PredicateValidator
                (CurrDateInFinancialYear, Parameters, null);
            return predicateRule.Validate(dataRow);
        }

        bool CurrDateInFinancialYear(AssetRegister.AssetCategoryMetadata.PredicateValidator validator, System.Data.DataRow row)
        {
            // Rows added since the last AcceptChanges have no Original version, so they pass
            // without a check.
            if (!row.HasVersion(DataRowVersion.Original)) return true;

            var startDate = FinancialYearHelper.Instance.CurrentStartDate;
            var endDate = FinancialYearHelper.Instance.CurrentEndDate;
            var dateVal = row[_dateField, DataRowVersion.Original];
            if (dateVal == null || dateVal == DBNull.Value) return true;
            var date = (DateTime)dateVal;
            return DateTimeHelper.IsBetween(date, startDate, endDate, true, true);
        }

        
    }
}
