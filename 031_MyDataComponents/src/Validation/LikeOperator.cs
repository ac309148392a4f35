using System;
using System.Collections.Generic;

using System.Text.RegularExpressions;

namespace MyData.Components.Validation
{
    public class LikeOperator : IOperator
    {
        public bool compare(Object controlValue_1, List<Object> controlValue_2)
        {

            // The second value is used as a regular-expression pattern. It is not checked for
            // DBNull; a null pattern fails the comparison.
            if (controlValue_1 == null)
            {
                return true;
            }

            if (controlValue_2[0] == null || controlValue_1.GetType() != controlValue_2[0].GetType())
            {
                return false;
            }

            string value1 = controlValue_1.ToString();
            string value2 = controlValue_2[0].ToString();

            // Without anchors in the pattern, a match anywhere in the value passes.
            return Regex.IsMatch(value1, value2);

        }
    }


   
}
