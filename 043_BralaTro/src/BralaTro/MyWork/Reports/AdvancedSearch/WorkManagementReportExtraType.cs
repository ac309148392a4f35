/*
 * Extra report kinds: None is 0 and the rest number 1 through 4 in declared order.
 */
namespace MyData.MyWork.Reports.AdvancedSearch
{
    public enum WorkManagementReportExtraType
    {
        None = 0,
        WorkActivity,
        BillOfQuantityGeneral,
        BillOfQuantityASN,
        BillOfQuantityWA
    }
}
