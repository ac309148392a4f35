/*
 * Checks that several numeric fields of one row add up to a fixed total. It reads each named
 * column and converts the field's text form to a double before adding it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MyData.Metadata;


namespace MyData.Components.Validation
{
    public class SumRuleValidator : IValidator
    {
        private readonly double _expectedSum;
        private readonly IEnumerable<string> _parameterRefs;
        private readonly string _errorMessage;

        public SumRuleValidator(double expectedSum, IEnumerable<string> parameterRefs, string errorMessage)
        {
            _expectedSum = expectedSum;
            _parameterRefs = parameterRefs;
            _errorMessage = errorMessage;
        }

        public double ExpectedSum
        {
            get { return _expectedSum; }
        }

        public string ErrorMessage
        {
            get { return _errorMessage; }
        }

        public IEnumerable<string> Parameters
        {
            get { return _parameterRefs; }
        }

        /// <summary>
        /// The checks run in order. If every field is missing the row passes, and if every field
        /// holds its column default the row passes. Otherwise the fields are summed and compared
        /// with the expected total at 15 significant digits.
        /// </summary>
        public bool Validate(DataRow dataRow)
        {
            // Aggregate starts at true and ANDs each field's result, so one filled field makes
            // isNull false. An empty parameter list gives true.
            bool isNull = Parameters.Aggregate(true, (current, parameter) => current && (dataRow[parameter] == null || dataRow[parameter] == DBNull.Value));

            if (isNull)
                return true;

            // A column with no default set has DBNull as its DefaultValue, so a DBNull field also
            // counts as holding its default here.
            bool isDefault = Parameters.Aggregate(true, (current, parameter) => current && isDefaultValue(dataRow, parameter));
            
            if (isDefault)
                return true;

            // With fields 30 and 70 and an expected total of 100, actualSum reaches 100 and the
            // row passes.
            double actualSum = 0;
            foreach (string parameter in Parameters)
            {
                if (!dataRow.Table.Columns.Contains(parameter))
                {
                    return true;
                }
                else if (dataRow[parameter] == null || dataRow[parameter] == DBNull.Value)
                {
                    // A missing field adds its column default instead. A default whose text is
                    // empty, such as DBNull, counts as zero.
                    string defaultValue = dataRow.Table.Columns[parameter].DefaultValue.ToString();

                    if (string.IsNullOrEmpty(defaultValue))
                        defaultValue = "0";

                    double value = Convert.ToDouble(defaultValue);

                    actualSum += value;
                }
                else
                {
                    // The field goes through ToString and is parsed with the current culture, so
                    // text that is not a number, such as "abc", throws a FormatException.
                    actualSum += Convert.ToDouble(dataRow[parameter].ToString());
                }
            }

            // Both values are rounded to 15 significant digits before comparing, so 0.1 + 0.2
            // equals an expected 0.3.
            return Convert.ToDouble(_expectedSum.ToString("G15")).Equals(Convert.ToDouble(actualSum.ToString("G15")));

        }
        /// <summary>
        /// Compares the stored field with the column's DefaultValue using the default's Equals. A
        /// boxed 0 default matches a 0 field only when both have the same type.
        /// </summary>
        private bool isDefaultValue(DataRow datarow, string parameter)
        {
            var dataColumn = datarow.Table.Columns[parameter];
            var value = datarow[parameter];
            return dataColumn.DefaultValue.Equals(value);

        }

    }
}
