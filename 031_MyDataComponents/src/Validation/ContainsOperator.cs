/*
 * Substring test on the string forms of two values of the same type. A missing tested value
 * passes, and a missing comparison value fails.
 */
using System;
using System.Collections.Generic;


namespace MyData.Components.Validation
{
    public class ContainsOperator : IOperator
    {
        public bool compare(Object controlValue_1, List<Object> controlValue_2)
        {
            if (controlValue_1 == DBNull.Value || controlValue_1 == null)
                return true;
            if (controlValue_2[0] == DBNull.Value || controlValue_2[0] == null)
                return false;
            if (controlValue_1.GetType() != controlValue_2[0].GetType())
            {
                return false;
            }

            string value1 = controlValue_1.ToString();
            string value2 = controlValue_2[0].ToString();

            // The tested value must occur inside the comparison value, so "bc" passes against
            // "abcd".
            return value2.Contains(value1);
        }
    }

   
}
