/*
 * Inequality test against the first list entry. Null or DBNull on either side passes, and a type
 * mismatch fails rather than counting as unequal.
 */
using System;
using System.Collections.Generic;


namespace MyData.Components.Validation
{
    public class NotEqualOperator : IOperator
    {
        public bool compare(Object controlValue_1, List<Object> controlValue_2)
        {

            if (controlValue_1 == DBNull.Value || controlValue_2[0] == DBNull.Value)
            {
                return true;
            }

            if (controlValue_1 == null || controlValue_2[0] == null)
            {
                return true;
            }

            if (controlValue_1.GetType() != controlValue_2[0].GetType())
            {
                return false;
            }
            // Boxed values compare by content, so 5 against 6 passes and 5 against 5 fails.
            return !(controlValue_1).Equals(controlValue_2[0]);
        }
    }
}
