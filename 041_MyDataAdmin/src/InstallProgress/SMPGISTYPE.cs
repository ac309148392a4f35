/*
 * Enumeration with three values, numbered 0 to 2 in declaration order.
 */
namespace MyData.Admin.InstallProgress
{
    public enum SMPGISTYPE
    {
        CustomerRequest,
        WorkItem,
        Inspection
    };
}
