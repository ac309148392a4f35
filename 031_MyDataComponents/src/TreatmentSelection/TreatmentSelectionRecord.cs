/*
 * Holds one treatment record's values as settable properties with no logic, implementing
 * ITreatmentSelectionRecord so callers can work through that interface.
 */
using System;
using Cysalix.Data;

namespace MyData.Components.TreatmentSelection
{
    public class TreatmentSelectionRecord : ITreatmentSelectionRecord
    {
        #region Properties
        public string TreatmentID { get; set; }
        public string ProgramName { get; set; }
        public string TreatmentName { get; set; }
        public string TreatmentType { get; set; }
        /// <summary>
        /// Nullable, so a record can carry no treatment date; DateBuilt below works the same way.
        /// </summary>
        public DateTime? TreatementDate { get; set; }
        public decimal ActualTreatmentCost { get; set; }
        public string JobNumber { get; set; }
        public DateTime? DateBuilt { get; set; }
        /// <summary>
        /// Not nullable: an unset Timestamp reads as DateTime.MinValue rather than null.
        /// </summary>
        public DateTime Timestamp { get; set; }
        public string ComponentName { get; set; }
        public double CapitalAddition { get; set; }
        public string PredictedValuationMatrix { get; set; }
        public double PredictedUsefulLife { get; set; }
        public double PredictedResidualPercentage { get; set; }
        public int PredictedDisposalOption { get; set; }
        #endregion
    }
}
