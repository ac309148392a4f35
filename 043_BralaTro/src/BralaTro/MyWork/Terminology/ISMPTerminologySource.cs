/*
 * Supplies a read-only display term for each of six work concepts.
 */
namespace MyData.MyWork.Terminology
{
    public interface ISMPTerminologySource
    {
        string StrategicMaintenancePlanning { get; }
        string CustomerRequest { get; }
        string WorkTicket { get; }
        string WorkItem { get; }
        string Inspection { get; }
        string InspectionItem { get; }
    }
}
