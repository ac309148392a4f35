using System;
using FileHelpers;

namespace Cysalix.Integration.IRIS
{
    /// <summary>
    /// One pipe-delimited road element line; FileHelpers maps fields in declaration order, so
    /// fields must not be reordered, and the base class fields come first.
    /// </summary>
    [DelimitedRecord("|")]
    public class RoadElement : IrisNode
    {
        //4	ROAD_NO 8 Road Number char(7) Alphanumeric road number
        [FieldConverter(typeof(StringConverter), 7)]
        public string RoadNo;

        //5	LENGTH 7 Road Length, Nominal or Traffic Volume Count (Posted Speed) for Node Data, integer(6) Nominal or TVC length.
        [FieldConverter(typeof(IntegerConverter), 6)]
        public int Length;

        //6	CARRIAGEWAY  8 Direction DOWN, UP or BOTH or Intersection Data Left, Right or Centre char(12)
        [FieldConverter(typeof(CarriagewayTypeConverter))]
        public string CarriageWay;

        //7	METRES_START 10 metres from start of road decimal(7,0)
        [FieldConverter(typeof(DoubleConverter),6,0)]
        public double MetresStart;

        //8	ELEMENT_SEQUENCE_NO 3 sequence number of contiguous element integer(4)
        [FieldConverter(typeof(IntegerConverter), 3)]
        public int ElementSequenceNo;

        //9	ELEMENT_TYPE 26 Type of element (eg HORIZONTAL_CURVE, TABLE_DIRECTION, INTERSECTION, MEDIAN_STRIP) char(24)
        [FieldConverter(typeof(ElementTypeConverter))]
        public string ElementType;

        //10	START_LONG_NODE_ID  9 13 digit long node id integer(9)
        [FieldConverter(typeof(IntegerConverter), 9)]
        public int StartLgNodeId;

        //11	EXIT_LEG_NO 6 Exit Leg for Intersections Data Eg Leg 5 char(5)
        [FieldConverter(typeof(LegNoConverter))]
        public string ExitLegNo;

        //12	END_LONG_NODE_ID 9 13 digit long node id integer(9)
        [FieldConverter(typeof(IntegerConverter), 9)]
        public int EndLgNodeId;

        //13	APPROACH_LEG_NO 6 Approach Leg for Intersections Data Eg Leg 3 char(5)
         [FieldConverter(typeof(LegNoConverter))]
        public string ApproachLegNo;

        /// <summary>
        /// No FieldConverter is set, so this is read as the last delimited column after
        /// ApproachLegNo.
        /// </summary>
        public string WellKnownText;

        /// <summary>
        /// The parameter approvedLgNo fills ApproachLegNo.
        /// </summary>
        public RoadElement(string roadNo, int length, string carriageWay, double metersStart, int elementSequenceNo, string elementType, int startLgNodeId, string exitLegNo, int endLgNodeId, string approvedLgNo, string wellKnownText)
        {
            RoadNo = roadNo;
            Length = length;
            CarriageWay = carriageWay;
            MetresStart = metersStart;
            ElementSequenceNo = elementSequenceNo;
            ElementType = elementType;
            StartLgNodeId = startLgNodeId;
            ExitLegNo = exitLegNo;
            EndLgNodeId = endLgNodeId;
            ApproachLegNo = approvedLgNo;
            WellKnownText = wellKnownText;
        }

        /// <summary>
        /// A parameterless constructor is kept so FileHelpers can create instances when reading
        /// records.
        /// </summary>
        public RoadElement()
        {
            
        }
    }
}
