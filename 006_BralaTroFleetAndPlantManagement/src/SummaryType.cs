/*
 * Due-status buckets, with None for no filter applied.
 */
namespace MyData.FleetAndPlantManagement
{
    public enum SummaryType
    {
        None,
        Due,
        OverDue,
        Due1Week,
        Due1Month
    }
}
