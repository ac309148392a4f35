/*
 * Declares a calculation applied to a DataRow, with a result reference, bool-flagged parameters
 * and its calculator.
 */
using System.Collections.Generic;
using System.Data;

namespace MyData.Metadata
{
    public interface ICalculation
    {
        void ApplyTo(DataRow dataRow);
        string GetResultRef();
        Dictionary<string, bool> GetParameters();
        MDCalculationBase GetCalculator();
        bool ShowHint { get; }
    }
}
