/*
 * Rejects an edit that moves a date column out of the financial year its original value fell in.
 * Validate finds the year of the Original value through FinancialYearHelper and takes that year's
 * start and end dates. It then tests the current value against them. Rows without an original
 * version, or with an empty original, pass.
 */
using System;
using Cysalix.Common.Util;
using MyData.Components.ValuationPeriod;
using MyData.Metadata;
using System.Collections.Generic;
using System.Data;


namespace MyData.Components.Validation
{
    public class DateWithinYearRuleValidator : IValidator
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

        public DateWithinYearRuleValidator(string dateField, string errorMessage)
        {          
            _dateField = dateField;
            _errorMessage = errorMessage;
        }

        public bool Validate(DataRow dataRow)
        {
            if (!dataRow.HasVersion(DataRowVersion.Original)) return true;
            var originVal = dataRow[_dateField, DataRowVersion.Original];
            if (originVal == null || originVal == DBNull.Value) return true;
            var originDate = (DateTime) originVal;
            var originYear = FinancialYearHelper.Instance.GetFinancialYear(originDate);
            var originStartDate = FinancialYearHelper.Instance.GetFinancialYearStartDate(originYear);
            var originEndDate = FinancialYearHelper.Instance.GetFinancialYearEndDate(originYear);
            
            // Without a version argument the indexer reads the Default version, which is Proposed
            // during an edit and Current otherwise.
            var dateVal = dataRow[_dateField];
            // Clearing a date that used to be set fails the rule, unlike an empty original, which
            // passes.
            if (dateVal == null || dateVal == DBNull.Value) return false;
            var date = (DateTime) dateVal;
            return DateTimeHelper.IsBetween(date, originStartDate, originEndDate, true, true);
        }
    }
}
