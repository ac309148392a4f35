/*
 * Inverts the any-of check, so null input, an empty list or a type mismatch all pass here.
 */
using System;
using System.Collections.Generic;


namespace MyData.Components.Validation
{
    public class NotAnyOfOperator : IOperator
    {
        public bool compare(Object controlValue_1, List<Object> controlValue_2)
        {
            var obj = new AnyOfOperator();
            return !obj.compare(controlValue_1, controlValue_2);
        }
    }
}
