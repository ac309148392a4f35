/*
 * Equality test of a value against the first list entry. It passes when either side is null or
 * DBNull and fails when the types differ.
 */
using System;
using System.Collections.Generic;


namespace MyData.Components.Validation
{
    public class EqualOperator : IOperator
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

            // Equals compares boxed values by content, so two separately boxed 5s match.
            return (controlValue_1).Equals(controlValue_2[0]);
        }
    }
}
