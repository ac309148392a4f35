/*
 * Names the two units a fleet meter is measured in.
 */
namespace MyData.FleetAndPlantManagement.Reports
{
    public enum FleetMeterMeasurementType
    {
        ChargedHour,
        Kilometer
    }
}
