/*
 * Passes only when the tested value equals an entry in the list of allowed values.
 */
using System;
using System.Collections.Generic;


namespace MyData.Components.Validation
{
    public class AnyOfOperator : IOperator
    {
        public bool compare(Object controlValue_1, List<Object> controlValue_2)
        {

            if (controlValue_1 == null || controlValue_2 == null ||controlValue_2.Count ==0)
            {
                return false;
            }

            // Only the first entry's type is compared, so a list that starts with an int rejects
            // any long value.
            if (controlValue_1.GetType() != controlValue_2[0].GetType())
            {
                return false;
            }

            return controlValue_2.Contains(controlValue_1);
        }
    }
}
