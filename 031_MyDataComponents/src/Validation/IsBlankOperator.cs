/*
 * Passes when the tested value is null or prints as an empty string, which covers DBNull and "".
 * The list is never read.
 */
using System;
using System.Collections.Generic;


namespace MyData.Components.Validation
{
    public class IsBlankOperator : IOperator
    {
        public bool compare(Object controlValue_1, List<Object> controlValue_2)
        {

            if (controlValue_1 == null)
            {
                return true;
            }
            if (string.IsNullOrEmpty(controlValue_1.ToString()))
                return true;


            return false;
        }
    }
}
