/*
 * Blocks a change to one column of a DataRow unless all restriction conditions on other columns
 * hold. Validate first asks DataSetHelper for the watched column's value differences; a null
 * result means the row passes. Otherwise each condition's stored values are converted to the row
 * column's type and handed, with the row value, to that condition's operator. The row fails at the
 * first false result, and it passes when the condition list is empty. RestrictionConditions maps
 * each parameter to its operator, and Parameters names only the watched column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MyData.Metadata;

using System.Collections;

namespace MyData.Components.Validation
{
    using Cysalix.Common.Util;

    public class UpdateRestrictionRuleValidator : IValidator
    {
        private readonly string _controlToValidate;
        private readonly IEnumerable<RestrictionCondition> _changeRestrictionConditions;
        private readonly string _errorMessage;

        public class RestrictionCondition {
            /// <summary>
            /// ToList copies the values when the condition is built; a null paramValues makes
            /// ToList throw ArgumentNullException.
            /// </summary>
            public RestrictionCondition(string dependentParameter, IOperator conditionalOperator, IEnumerable<object> paramValues) {
                this.Parameter = dependentParameter;
                this.Operator = conditionalOperator;
                this.ParameterValues = paramValues.ToList<object>();
            }

            public string Parameter {get; private set;}
            public IOperator Operator { get; private set; }
            public List<Object> ParameterValues { get; private set; }

        }


        public UpdateRestrictionRuleValidator(string controlToValidate, IEnumerable<RestrictionCondition> changeRestrictionConditions, string errorMessage)
        {
            _controlToValidate = controlToValidate;
            _changeRestrictionConditions = changeRestrictionConditions;
            _errorMessage = errorMessage;
        }

        public string ErrorMessage
        {
            get { return _errorMessage; }
        }


        public bool Validate(DataRow dataRow)
        {
            // When the helper returns null for the watched column, no condition is evaluated and
            // the row is accepted.
            if (null == DataSetHelper.GetColumnValueDifferences(dataRow, dataRow.Table.Columns[_controlToValidate], true))
            {
                return true;
            }

            var isValid = true;

            foreach (var item in _changeRestrictionConditions)
            {

                // Checking at the top of each pass stops at the first false result; the result of
                // the last condition is returned after the loop.
                if (isValid == false)
                {
                    return false;
                }

                //Get the target data type which compare the assessment parameter value
                var valueType =  
                    (null == dataRow[item.Parameter] || dataRow[item.Parameter] == DBNull.Value) ? 
                    dataRow.Table.Columns[item.Parameter].DefaultValue.GetType() : 
                    dataRow.Table.Columns[item.Parameter].DataType
                    ;


                // When the row value is null or DBNull, the target type comes from the column's
                // DefaultValue, which is DBNull unless a default was set. Stored values that
                // DataConverter cannot convert to that type are left out, so the operator may get
                // fewer values than were configured.
                var paramValues = new List<object>();
                foreach (var paramValue in item.ParameterValues)
                {
                    //param from metadata won't be null
                    var paramType = paramValue.GetType();
                    
                    if ( DataConverter.CanConvert(paramType, valueType))
                    {
                        paramValues.Add(DataConverter.ConvertData(paramType, valueType, paramValue));
                    }
                }
                // The operator receives the raw row value, not a converted one, along with the
                // converted list.
                isValid = item.Operator.compare(dataRow[item.Parameter], paramValues);
            }

            return isValid;
        }

        public IEnumerable<string> Parameters
        {
            get
            {
                List<String> readOnlyPara = new List<string>();
                readOnlyPara.Add(_controlToValidate);
                return readOnlyPara;
            }
        }


        public Dictionary<string, IOperator> RestrictionConditions {
            get {
                // ToDictionary throws ArgumentException if two conditions share the same
                // Parameter.
                return _changeRestrictionConditions.ToDictionary(changeRestrictionItem => changeRestrictionItem.Parameter, changeRestrictionItem => changeRestrictionItem.Operator);
            }
        }

        /// <summary>
        /// Object.Equals treats the value as default when it equals the column's DefaultValue,
        /// including when both are DBNull.
        /// </summary>
        private bool isDefaultValue(DataRow datarow, String parameter)
        {
            var column = datarow.Table.Columns[parameter];

            var value = datarow[parameter];

            return Object.Equals(column.DefaultValue, value);
        }


    }
}
