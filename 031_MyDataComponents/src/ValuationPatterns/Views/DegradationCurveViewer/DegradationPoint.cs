namespace MyData.Components.ValuationPatterns.Views.DegradationCurveViewer
{
    /// <summary>
    /// One state of a valuation pattern on the degradation curves: its condition and condition
    /// score, with the remaining useful life and written down value (both in percent) the pattern
    /// gives it.
    /// </summary>
    public class DegradationPoint
    {
        public DegradationPoint(string condition, double conditionScore, double remainingLifePercentage, double writtenDownValuePercentage)
        {
            Condition = condition;
            ConditionScore = conditionScore;
            RemainingLifePercentage = remainingLifePercentage;
            WrittenDownValuePercentage = writtenDownValuePercentage;
        }

        public string Condition { get; private set; }

        public double ConditionScore { get; private set; }

        public double RemainingLifePercentage { get; private set; }

        public double WrittenDownValuePercentage { get; private set; }
    }
}
