/*
 * Chooses between an asset's whole life cycle and a time range.
 */
namespace MyData.FleetAndPlantManagement.Reports
{
    public enum TimeRangeOption
    {
        WholeLifeCycle,
        TimeRange

    }
}
