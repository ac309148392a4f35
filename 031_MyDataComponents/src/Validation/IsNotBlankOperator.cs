/*
 * Inverts the blank check, so it passes only for a non-null value whose string form is not empty.
 */
using System;
using System.Collections.Generic;


namespace MyData.Components.Validation
{
    public class IsNotBlankOperator : IOperator
    {
        public bool compare(Object controlValue_1, List<Object> controlValue_2)
        {
            var obj = new IsBlankOperator();
            return !obj.compare(controlValue_1, controlValue_2);
        }
    }
}
