/*
 * Five report kinds numbered implicitly from 0 in declared order, so reordering members changes
 * their integer values.
 */
namespace MyData.MyWork.Reports.DRALADEX
{
    public enum DRALADEXReportType
    {
        G2RMAPROUTINESERVICES,
        G6SIMPLEACCOMPLISHMENTREPORT,
        G7DETAILEDACCOMPLISHMENTREPORT,
        G8ROUTINESERVICESCOSTREPORT,
        G9MAINTENANCEDEFECTSREGISTERREPORT
    }
}
