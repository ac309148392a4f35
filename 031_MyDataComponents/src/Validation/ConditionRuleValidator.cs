/*
 * Compares one row field with fixed values. The first parameter names the column, and the rest are
 * text literals converted to that column's data type before the operator compares them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using MyData.Metadata;


namespace MyData.Components.Validation
{
    public class ConditionRuleValidator: IValidator
    {
        private readonly string _errorMessage;
        private readonly List<string> _paraValues;
        private readonly IOperator _operator;

        public ConditionRuleValidator(List<string> paraValues, IOperator ioperator, string errorMessage)
        {
            _paraValues = paraValues;
            _errorMessage = errorMessage;
            _operator = ioperator;
        }

        public string ErrorMessage
        {
            get { return _errorMessage; }
        }

        public IEnumerable<string> Parameters
        {
            // Only the column name is reported, because the other entries are literals rather than
            // column references.
            get { return new[] { _paraValues[0] }; }
        }

       
        public IOperator Operator
        {
            get { return _operator; }
        }

        public bool Validate(DataRow dataRow)
        {
            Type type= dataRow.Table.Columns[_paraValues[0]].DataType;
            var values = new List<object>();
            for (int i = 1; i < _paraValues.Count; i++)
            {
                // Converting to the column type lets the operator's type check pass, so "5"
                // becomes an int for an Int32 column. Text that cannot be converted throws.
                var value= TypeDescriptor.GetConverter(type).ConvertFrom(_paraValues[i]);
                values.Add(value);
                
            }
            return _operator.compare(dataRow[_paraValues[0]], values);


        }

        
    }
}
