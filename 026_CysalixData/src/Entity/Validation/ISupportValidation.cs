/*
 * Lets an object report whether it is valid and list its error messages.
 */
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace Cysalix.Data.Entity.Validation
{
    public interface ISupportValidation
    {
        bool IsValid { get; }

        IEnumerable<string> ErrorMessages { get; }

    }
}
