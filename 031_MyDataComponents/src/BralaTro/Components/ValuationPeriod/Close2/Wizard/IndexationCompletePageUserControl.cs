namespace MyData.Components.ValuationPeriod.Close2.Wizard
{
    /// <summary>
    /// The last page of the close 2 (finalise revaluation) wizard: the indexation summary's
    /// description tells what the indexation and the archiving came to.
    /// </summary>
    public class IndexationCompletePageUserControl : IndexationSummaryUserControl
    {
        private string summary;

        public IndexationCompletePageUserControl()
            : base(string.Empty)
        {
        }

        public string Summary
        {
            get { return summary; }
            set
            {
                summary = value;
                SetDescription(value);
            }
        }
    }
}
