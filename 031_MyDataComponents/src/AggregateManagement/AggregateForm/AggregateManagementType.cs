/*
 * Names the aggregate management form kinds, each pinned to an explicit integer from 0 to 5.
 */
namespace MyData.Components.AggregateManagement.AggregateForm
{
    /// <summary>
    /// Aggregate management types
    /// </summary>
    public enum AggregateManagementType
    {
        ManualsAndCatalogues = 0,
        DataForm = 1,
        UnitRateCalculator = 2,
        StarRatingCalculator = 3,
        SustainabilityCalculator = 4,
        EquipmentServicingFormsCalculator = 5
    }
}
