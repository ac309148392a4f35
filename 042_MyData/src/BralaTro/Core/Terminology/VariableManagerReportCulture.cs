/*
 * Provides the report culture name, read from the variable manager's "Report.Culture" value.
 */
using Cysalix.Plugin;
using MyData.Components.Services;

namespace MyData.Core.Terminology
{
    [RegisterKey("Report.Culture", "Report - Culture", false, false, IsInternal = true)]
    public class VariableManagerReportCulture
    {
        private readonly IVariableManagerService _variableManagerService;

        public VariableManagerReportCulture(IVariableManagerService variableManagerService)
        {
            _variableManagerService = variableManagerService;
        }

        public string ReportCulture
        {
            get
            {
                var result = _variableManagerService.GetValue("Report.Culture");
                // A null or empty value falls back to "au". ReportCultureHelper.GetReportCultures
                // embeds a fallback only for "ca", so "au" needs an au.xml file on disk.
                return string.IsNullOrEmpty(result) ? "au" : result;
            }
        }        
    }
}
