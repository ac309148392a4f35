/*
 * Maps a pipe-delimited IRIS road group line, through FileHelpers, onto its road number, road name
 * and two termini, plus the fields inherited from IrisNode.
 */
using FileHelpers;

namespace Cysalix.Integration.IRIS
{
    [DelimitedRecord("|")]
    public class RoadGroup : IrisNode
    {
        //4	ROAD_NO Road Number char(7)
        [FieldConverter(typeof(StringConverter), 7)]
        public string RoadNo;

        //5	ROAD_NAME char(80)
        [FieldConverter(typeof(StringConverter), 80)]
        public string RoadName;

        //6	START_TERMINUS char(100)
        [FieldConverter(typeof(StringConverter), 100)]
        public string StartTerminus;

        //7	END_TERMINUS char(100)
        [FieldConverter(typeof(StringConverter), 100)]
        public string EndTerminus;

    }
}
