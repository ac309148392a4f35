/*
 * Wraps a calculator and applies it to a DataRow: ApplyTo gathers parameter values from the row,
 * calls Calculate, and writes the converted result into the column named by ResultRef. Parameter
 * references flagged true are read from the row's columns, while those flagged false are passed
 * through with their own name as the value.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Cysalix.Common.Util;

namespace MyData.Metadata
{
    public class Calculation : ICalculation
    {
        private readonly MDCalculationBase calculator;

        public bool ShowHint
        {
            get
            {
                return calculator.ShowHint;
            }
        }

        public MDCalculationBase GetCalculator()
        {
            return calculator;
        }

        public string GetResultRef()
        {
            return calculator.ResultRef;
        }

        public Dictionary<string, bool> GetParameters()
        {
            return calculator.ParameterRefs;
        }

        public Calculation(MDCalculationBase calculator)
        {
            this.calculator = calculator;
        }

        public void ApplyTo(DataRow dataRow)
        {
            // ApplyTo does nothing without a calculator, a row, or a result column in the row's
            // table, so it can be called on any row.
            if (calculator == null) return;
            if (dataRow == null) return;
            if (!dataRow.Table.Columns.Contains(calculator.ResultRef)) return;

            IDictionary<string, object> parameterValues = getParameterValues(dataRow);
            object result = calculator.Calculate(parameterValues);

            // A null result, or one whose text is empty, clears the column to DBNull.
            if ((result == null) || (string.IsNullOrEmpty(result.ToString())))
            {
                dataRow[calculator.ResultRef] = DBNull.Value;
                return;
            }

            Type dataType = dataRow.Table.Columns[calculator.ResultRef].DataType;
            object newValue;

            // The ACM Calculator may return a double value when we
            // are trying to join two same table - which cause the problem
            // when updating the dataRow[calculator.ResultRef].
            if (dataType == typeof(Int32))
            {
                // Integer columns take the value through its text as a double and truncate toward
                // zero, e.g. a result of 3.7 is stored as 3; text that is not numeric throws
                // FormatException.
                double doubleValue = Double.Parse(result.ToString());
                newValue = (int) doubleValue;
            }
            else
                newValue = DataConverter.ConvertData(result.GetType(), dataType, result);

            if (newValue == null)
                dataRow[calculator.ResultRef] = DBNull.Value;
            else
                dataRow[calculator.ResultRef] = newValue;
        }

        private IDictionary<string, object> getParameterValues(DataRow dataRow)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();

            foreach (KeyValuePair<string, bool> parameterRef in calculator.ParameterRefs)
            {
                if (parameterRef.Value)
                {
                    // The column indexer returns null for an unknown name, so a reference to a
                    // missing column is left out of the parameters.
                    DataColumn inputColumn = dataRow.Table.Columns[parameterRef.Key];
                    if (inputColumn != null)
                    {
                        object defaultValue = inputColumn.DefaultValue;
                        // String columns fall back to an empty string instead of the column's
                        // default value.
                        if (inputColumn.DataType == typeof(string))
                            defaultValue = string.Empty;

                        object inputValue = DataSetHelper.GetPropertyValue<object>(dataRow, parameterRef.Key, defaultValue);
                        if (inputValue != null)
                            parameters.Add(parameterRef.Key, inputValue);
                    }
                }
                else
                    parameters.Add(parameterRef.Key, parameterRef.Key);
            }

            return parameters;
        }
    }
}
