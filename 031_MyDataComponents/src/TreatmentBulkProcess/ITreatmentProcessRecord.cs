/*
 * One row of a bulk treatment run: the treatment fields also found on ITreatmentSelectionRecord,
 * plus an asset id, a Select flag, network measures, condition and pattern names, disposal figures
 * and TotalCapEx.
 */
using System;

namespace MyData.Components.TreatmentBulkProcess
{
    public interface ITreatmentProcessRecord
    {
        string TreatmentID { get; set; }

        string ProgramName { get; set; }

        string AssetID { get; set; }

        string TreatmentName { get; set; }

        string TreatmentType { get; set; }

        /// <summary>
        /// TreatementDate and DateBuilt are nullable, while Timestamp is not.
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
        bool Select { get; set; }

        double CurrentNetworkMeasure { get; set; }

        double Disposal { get; set; }

        double WdvDisposalPercentage { get; set; }

        /// <summary>
        /// Condition, pattern name and network measure each come as a pair of current and new
        /// values.
        /// </summary>
        string CurrentCondition { get; set; }

        string NewCondition { get; set; }

        string CurrentPatternName { get; set; }

        string NewPatternName { get; set; }
        double NewNetworkMeasure { get; set; }

        double TotalCapEx { get; set; }
    }
}
