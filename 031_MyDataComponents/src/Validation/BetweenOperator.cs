/*
 * Inclusive range checks over the first two list entries. Between passes when the value lies from
 * the lower bound up to the upper bound, and NotBetween passes when it falls outside. Both pass
 * when any of the three values is null or DBNull, and fail when the value's type differs from the
 * lower bound's.
 */
using System;
using System.Collections;
using System.Collections.Generic;


namespace MyData.Components.Validation
{
    public class BetweenOperator : IOperator
    {
        public bool compare(Object controlValue_1, List<Object> controlValue_2)
        {

            if (controlValue_1 == DBNull.Value || controlValue_2[0] == DBNull.Value || controlValue_2[1] == DBNull.Value)
            {
                return true;
            }

            if (controlValue_1 == null || controlValue_2[0] == null || controlValue_2[1] == null)
            {
                return true;
            }

            if (controlValue_1.GetType() != controlValue_2[0].GetType())
            {
                return false;
            }

            // Both ends are inclusive: with bounds 1 and 10, the values 1 and 10 pass and 11
            // fails.
            if (Comparer.DefaultInvariant.Compare(controlValue_1, controlValue_2[0]) < 0)
                return false;
            if (Comparer.DefaultInvariant.Compare(controlValue_1, controlValue_2[1]) > 0)
                return false;
            return true;
        }
    }


    public class NotBetweenOperator : IOperator
    {
        public bool compare(Object controlValue_1, List<Object> controlValue_2)
        {
            if (controlValue_1 == DBNull.Value || controlValue_2[0] == DBNull.Value || controlValue_2[1] == DBNull.Value)
            {
                return true;
            }

            if (controlValue_1 == null || controlValue_2[0] == null || controlValue_2[1] == null)
            {
                return true;
            }

            if (controlValue_1.GetType() != controlValue_2[0].GetType())
            {
                return false;
            }
            // The null and type checks above run before the inversion, so those cases keep their
            // pass or fail result instead of being flipped.
            var obj = new BetweenOperator();
            return !obj.compare(controlValue_1, controlValue_2);
        }
    }
 
}
