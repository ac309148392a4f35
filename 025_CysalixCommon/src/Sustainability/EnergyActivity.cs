using System;

namespace Cysalix.Common.Sustainability
{
    /// <summary>
    /// Units an energy activity is measured in. The first one is what an array created without
    /// values holds, which is how electricity gets its unit.
    /// </summary>
    public enum MeasurementUnit
    {
        kWh,
        GJ,
        MJ,
        kL,
        L,
        m3,
        tonnes,
        kg,
    }

    /// <summary>
    /// An energy or emission activity; only its Oid is stored with the data that uses it.
    /// </summary>
    public interface IEnergyActivity
    {
        Guid Oid { get; }

        string Name { get; }

        MeasurementUnit[] MeasurementUnits { get; }
    }

    public class EnergyActivity : IEnergyActivity
    {
        public EnergyActivity(Guid oid, string name, MeasurementUnit[] measurementUnits, string description)
        {
            Oid = oid;
            Name = name;
            MeasurementUnits = measurementUnits;
            Description = description;
        }

        public Guid Oid { get; private set; }

        public string Name { get; private set; }

        public MeasurementUnit[] MeasurementUnits { get; private set; }

        public string Description { get; private set; }

        /// <summary>
        /// Grids and lists show the activity by its name.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
