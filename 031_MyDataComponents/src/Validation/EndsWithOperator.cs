/*
 * Suffix test on the string forms of two values of the same type. A null or DBNull tested value
 * passes, a null or DBNull comparison value fails, and values of different types fail.
 */
using System;
using System.Collections.Generic;


namespace MyData.Components.Validation
{
    public class EndsWithOperator : IOperator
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

            // Only the first list entry is used, and the suffix check is culture-sensitive.
            string value1 = controlValue_1.ToString();
            string value2 = controlValue_2[0].ToString();

            // The tested value must end with the comparison value, for example "abcd" ends with
            // "cd".
            return value1.EndsWith(value2);
        }
    }
   
}
