using System;

namespace MyData.Components.TreatmentBulkProcess
{
    /// <summary>
    /// One treatment of the bulk treatment process list: the treatment as planned (its asset,
    /// component, cost, dates and predicted outcome), whether the user selected it, and the values
    /// the capital work gives the asset.
    /// </summary>
    public class TreatmentProcessRecord : ITreatmentProcessRecord
    {
        public string TreatmentID { get; set; }
        public string ProgramName { get; set; }
        public string AssetID { get; set; }
        public string TreatmentName { get; set; }
        public string TreatmentType { get; set; }
        public DateTime? TreatementDate { get; set; }
        public decimal ActualTreatmentCost { get; set; }
        public string JobNumber { get; set; }
        public DateTime? DateBuilt { get; set; }
        public DateTime Timestamp { get; set; }
        public string ComponentName { get; set; }
        public double CapitalAddition { get; set; }
        public string PredictedValuationMatrix { get; set; }
        public double PredictedUsefulLife { get; set; }
        public double PredictedResidualPercentage { get; set; }
        public int PredictedDisposalOption { get; set; }
        public bool Select { get; set; }
        public double CurrentNetworkMeasure { get; set; }
        public double Disposal { get; set; }
        public double WdvDisposalPercentage { get; set; }
        public string CurrentCondition { get; set; }
        public string NewCondition { get; set; }
        public string CurrentPatternName { get; set; }
        public string NewPatternName { get; set; }
        public double NewNetworkMeasure { get; set; }
        public double TotalCapEx { get; set; }
    }
}
