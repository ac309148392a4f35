/*
 * Describes one intersection record that FileHelpers writes as a pipe-delimited line, with its
 * fields in declared order and each one formatted by its converter; DataExchange.Export writes
 * arrays of these records.
 */
using FileHelpers;

namespace Cysalix.Integration.IRIS
{
    /// <summary>
    /// An class represent the Intersection node recrod in IRIS file format
    /// </summary>
    [DelimitedRecord("|")]
    public class IntersectionNode : IrisNode
    {
        [FieldConverter(typeof(IntegerConverter), 9)]
        public int LgNodeId;

        [FieldConverter(typeof(StringConverter), 6)]
        public string IrisNodeId;

        [FieldConverter(typeof(StringConverter), 80)]
        public string NodeDescription;

        /// <summary>
        /// Each coordinate is reduced modulo 10^9 and formatted as "########0.0###", so 3 writes as
        /// "3.0" and 12.5 writes as "12.5".
        /// </summary>
        [FieldConverter(typeof(DoubleConverter), 9, 4)]
        public double Easting;

        [FieldConverter(typeof(DoubleConverter), 9, 4)]
        public double Northing;

        public IntersectionNode() { }

        public IntersectionNode(int lgNodeId, string irisNodeId, string nodeDescription, double easting, double northing)
        {
            LgNodeId = lgNodeId;
            IrisNodeId = irisNodeId;
            NodeDescription = nodeDescription;
            Easting = easting;
            Northing = northing;
        }
    }
}
