/*
 * Names where a case is created from: a work ticket or an inspection.
 */
namespace MyData.MyWork.DataIntegration.Focus
{
    public enum CreateCaseSource
    {
        WorkTicket,
        Inspection
    }
}
