using System;
using Cysalix.Integration.FocusWebService;

namespace Cysalix.Integration.Focus
{
    /// <summary>
    /// A Focus case as the integration builds it: the record sent to the Focus service and its
    /// tasks.
    /// </summary>
    public interface ICase
    {
        CaseRecord CaseRecord { get; }
        void AddTasks(ITask[] tasks);
        string Source { get; }
        string ExternalID { get; }
        string Suburb { get; set; }
        string LocationDescription { get; set; }
        string CaseDescription { get; set; }
        string ReportedCaseType { get; set; }
        string Intry { get; set; }
        DateTime? CaseDateTime { get; set; }
        DateTime? ExpectedResponse { get; set; }
        DateTime? ExpectedResolution { get; set; }
    }
}
