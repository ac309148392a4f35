/*
 * Checks one DataRow, returning a bool, and exposes an error message and named parameters.
 */
using System.Collections.Generic;
using System.Data;

namespace MyData.Metadata
{
    public interface IValidator
    {
        string ErrorMessage { get; }
        bool Validate(DataRow dataRow);
        IEnumerable<string> Parameters { get; }
    }
}
