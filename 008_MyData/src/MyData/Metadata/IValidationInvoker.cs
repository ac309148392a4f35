/*
 * Applies a validation step to a single DataRow and returns nothing.
 */
using System.Data;

namespace MyData.Metadata
{
    public interface IValidationInvoker
    {
        void ApplyTo(DataRow dataRow);
    }
}
