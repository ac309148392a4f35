/*
 * Checks that the configured date column of a DataRow does not hold a time later than the local
 * clock's current time. A null row, a null value and a DBNull value all pass, and Parameters
 * reports only that column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MyData.Metadata;

namespace MyData.Components.Validation
{
    public class DateNotInFutureValidator : IValidator
    {
        private readonly string _dateField;
        private readonly string _errorMessage = "";

        public DateNotInFutureValidator(string dateField, string errorMessage)
        {
            _dateField = dateField;
            _errorMessage = errorMessage;
        }

        #region IValidator Support
        public string ErrorMessage
        {
            get { return _errorMessage; }
        }

        public bool Validate(DataRow dataRow)
        {
            if (dataRow == null)
            {
                return true;
            }
            var data = dataRow[_dateField];
            if (data == null || data == DBNull.Value)
            {
                return true;
            }

            // Any non-null value must be a boxed DateTime; any other type makes this cast throw
            // InvalidCastException.
            var dateOfData = (DateTime)data;
            // DateTime.Now includes the time of day, so a value later today already fails.
            if (dateOfData > DateTime.Now)
            {
                return false;
            }
            return true;
        }

        public IEnumerable<string> Parameters
        {
            get { return new[] { _dateField }; }
        }
        #endregion
    }
}
