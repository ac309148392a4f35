/*
 * Four mapping kinds, numbered implicitly 0 to 3 in declared order.
 */
namespace MyData.MyWork.Reports.ESC
{
    public enum MappingType
    {
        DefectType,
        LocalPirorityFactor,
        RequestType,
        Cause
    }
}
