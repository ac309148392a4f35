/*
 * Data for one treatment selection: identifiers and names, type, cost, job number, dates,
 * component name, capital addition, and predicted valuation values such as matrix, useful life,
 * residual percentage and disposal option.
 */
using System;

namespace MyData.Components.TreatmentSelection
{
    public interface ITreatmentSelectionRecord
    {
        string TreatmentID { get; set; }

        string ProgramName { get; set; }

        string TreatmentName { get; set; }

        string TreatmentType { get; set; }

        /// <summary>
        /// Both this date and DateBuilt are nullable, while Timestamp is not.
        /// </summary>
        DateTime? TreatementDate { get; set; }

        decimal ActualTreatmentCost { get; set; }

        string JobNumber { get; set; }

        DateTime? DateBuilt { get; set; }

        DateTime Timestamp { get; set; }

        string ComponentName { get; set; }

        double CapitalAddition { get; set; }

        string PredictedValuationMatrix { get; set; }

        double PredictedUsefulLife { get; set; }

        double PredictedResidualPercentage { get; set; }

        int PredictedDisposalOption { get; set; }
    }
}
