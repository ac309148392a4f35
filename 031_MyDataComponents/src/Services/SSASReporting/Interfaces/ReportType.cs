/*
 * Report kinds, with Unsupported set explicitly to -1.
 */
namespace MyData.Components.Services.SSASReporting.Interfaces
{
    public enum ReportType
    {
        Unsupported = -1,
        AFR = 0,
        ClosingDiff = 1
    }
}
