/*
 * Passes when the tested value's string form does not occur in the comparison value's. Null or
 * DBNull on either side passes, and values of different types fail.
 */
using System;
using System.Collections.Generic;


namespace MyData.Components.Validation
{
    public class NotContainsOperator : IOperator
    {
        public bool compare(Object controlValue_1, List<Object> controlValue_2)
        {
            if (controlValue_1 == DBNull.Value || controlValue_1 == null)
                return true;
            if (controlValue_2[0] == DBNull.Value || controlValue_2[0] == null)
                return true;
            if (controlValue_1.GetType() != controlValue_2[0].GetType())
            {
                return false;
            }
            // The checks above run first, so those cases are not flipped by the inversion.
            var obj = new ContainsOperator();
            return !obj.compare(controlValue_1, controlValue_2);
        }
    }
}
