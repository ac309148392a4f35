/*
 * Less-or-equal test of a value against the first list entry. Null or DBNull on either side
 * passes, and values of different types fail.
 */
using System;
using System.Collections;
using System.Collections.Generic;


namespace MyData.Components.Validation
{
    public class LesserOrEqualOperator : IOperator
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

            // Only a strictly larger value fails: with a bound of 5, both 4 and 5 pass while 6
            // fails.
            if (Comparer.DefaultInvariant.Compare(controlValue_1, controlValue_2[0]) > 0)
                return false;

            return true;
        }
    }
}
