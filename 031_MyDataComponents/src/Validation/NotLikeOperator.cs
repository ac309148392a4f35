using System;
using System.Collections.Generic;


namespace MyData.Components.Validation
{
    public class NotLikeOperator : IOperator
    {
        public bool compare(Object controlValue_1, List<Object> controlValue_2)
        {

            // A null tested value passes here and in LikeOperator, so this case is not negated.
            if (controlValue_1 == null || controlValue_1 is DBNull)
            {
                return true;
            }

            // A type mismatch fails the rule instead of being inverted; a null pattern fails Like,
            // so it passes here.
            if (controlValue_2[0] != null && controlValue_1.GetType() != controlValue_2[0].GetType())
            {
                return false;
            }
            var obj = new LikeOperator();
            return !obj.compare(controlValue_1, controlValue_2);
        }
    }
   
}
