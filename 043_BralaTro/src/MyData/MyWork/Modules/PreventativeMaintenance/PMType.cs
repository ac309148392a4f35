/*
 * PM types A to E, numbered 0 to 4 explicitly.
 */
namespace MyData.MyWork.Modules.PreventativeMaintenance
{
    public enum PMType
    {
        PMA = 0,
        PMB = 1,
        PMC = 2,
        PMD = 3,
        PME = 4
    }
}
