using System.Resources;
using FileHelpers;

namespace Cysalix.Integration.SynergySoft
{
    /// <summary>
    /// Capital Budget definition
    /// </summary>
    [DelimitedRecord(",")]
    public class CapitalBudget
    {
        /// <summary>
        /// starNET Asset ID
        /// </summary>
        [FieldQuoted('"', QuoteMode.OptionalForBoth)]
        public string AssetId;

        /// <summary>
        /// Asset Name
        /// </summary>
        [FieldQuoted('"', QuoteMode.OptionalForBoth)]
        public string AssetName;

        /// <summary>
        /// Segment ID and Section
        /// </summary>
        [FieldQuoted('"', QuoteMode.OptionalForBoth)]
        public string Segment;

        /// <summary>
        /// Program Code
        /// </summary>
        [FieldQuoted('"', QuoteMode.OptionalForBoth)]
        public string ProgramCode;

        /// <summary>
        /// Program Name
        /// </summary>
        [FieldQuoted('"', QuoteMode.OptionalForBoth)]
        public string ProgramName;

        /// <summary>
        /// Predicted Treatment
        /// </summary>
        [FieldQuoted('"', QuoteMode.OptionalForBoth)]
        public string PredictedTreatment;

        /// <summary>
        /// Treatment Name
        /// </summary>
        [FieldQuoted('"', QuoteMode.OptionalForBoth)]
        public string TreatmentName;

        /// <summary>
        /// Predicted Cost
        /// </summary>
        public double PredictedCost;

        /// <summary>
        /// FileHelpers needs the parameterless constructor to create records when reading.
        /// </summary>
        public CapitalBudget()
        {
        }

        /// <summary>
        /// Text fields may be quoted or not on read. On write, quotes are added only where a value
        /// needs them, such as one containing a comma. PredictedCost carries no quoting attribute,
        /// so it is never quoted.
        /// </summary>
        public CapitalBudget(string assetId, string assetName, string segment, string programCode, string programName,
            string predictedTreatment, string treatmentName, double predictedCost)
        {
            AssetId = assetId;
            AssetName = assetName;
            Segment = segment;
            ProgramCode = programCode;
            ProgramName = programName;
            PredictedTreatment = predictedTreatment;
            TreatmentName = treatmentName;
            PredictedCost = predictedCost;
        }
    }
}
