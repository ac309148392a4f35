using System;
using Cysalix.Common.Sustainability;

namespace MyData.SustainabilityModule.Entity
{
    /// <summary>
    /// One raw energy record: the amount of an energy activity, in one of its units, used by an
    /// asset (category table name and unique id) on a date.
    /// </summary>
    public interface IEnergyActivityDataRaw
    {
        string AssetCategory { get; set; }

        int? AssetUniqueID { get; set; }

        IEnergyActivity EnergyActivity { get; set; }

        MeasurementUnit Unit { get; set; }

        double Amount { get; set; }

        DateTime ActivityDate { get; set; }
    }

    /// <summary>
    /// The emission scope of a record under NGER: direct (1), from purchased energy (2), other
    /// indirect (3).
    /// </summary>
    public enum ScopeType
    {
        Scope1,
        Scope2,
        Scope3
    }

    /// <summary>
    /// The period an energy record covers; new records are monthly.
    /// </summary>
    public enum PeriodType
    {
        Month,
        Quarter,
        Year
    }
}
