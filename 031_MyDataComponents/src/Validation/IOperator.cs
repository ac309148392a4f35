/*
 * Comparison contract that matches one control value against a list of values.
 */
using System.Collections.Generic;

namespace MyData.Components.Validation
{
    public interface IOperator
    {
        bool compare(object controlValue_1, List<object> controlValue_2);
    }
}
