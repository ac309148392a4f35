/*
 * Holds the description entered when saving a report, raising change notifications so bound views
 * refresh, and validating it under the ReportDescription rule set.
 */
using Cysalix.Controls.Toolkit;
using Cysalix.Data.Entity.Validation.VABValidators;

namespace MyData.Core.CoreReporting.SSAS_implementation.SSASSaveReport
{
    public class SaveReportModel : BaseViewDataWrapper
    {
        private string _reportDescription;

        public SaveReportModel(string reportDescription)
        {
            _reportDescription = reportDescription;
        }

        /// <summary>
        /// The validator rejects an empty description when the ReportDescription rule set is run.
        /// </summary>
        [NotEmptyValidator(Ruleset = "ReportDescription")]
        public string ReportDescription
        {
            get { return _reportDescription; }
            set
            {
                _reportDescription = value;
                FirePropertyChanged("ReportDescription");
            }
        }
    }
}
