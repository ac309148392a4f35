using System;
using FileHelpers;

namespace Cysalix.Integration.IRIS
{
    /// <summary>
    /// An class represent the Road Inventory record in IRIS file format
    /// </summary>
    [DelimitedRecord("|")]
    public class RoadInventory : IrisNode
    {
        /// <summary>
        /// Column order in the file follows the declaration order of these fields, so moving a
        /// field moves its column. Road numbers longer than 7 characters are cut to 7.
        /// </summary>
        [FieldConverter(typeof(StringConverter), 7)]
        public string RoadNo;

        // Start Measurement
        [FieldConverter(typeof(DoubleConverter), 6, 0)]
        public double MetresStart;

        // End Measurement
        [FieldConverter(typeof(DoubleConverter), 6, 0)]
        public double MetresEnd;

        /// <summary>
        /// MetresStart and MetresEnd above carry no decimals, so 1234.6 is written as 1235. Values
        /// of a million metres or more keep only their last six digits.
        /// </summary>
        [FieldConverter(typeof(CarriagewayTypeConverter))]
        public string CarriageWay;

        /// <summary>
        /// The code fields accept either the short code or the full name. Most write an empty field
        /// when nothing matches.
        /// </summary>
        [FieldConverter(typeof(CrossSectionTypeConverter))]
        public string XSecType;

        [FieldConverter(typeof(SurfaceTypeConverter))]
        public string SurfType;

        /// <summary>
        /// Widths use "##0.0", which always shows one decimal, e.g. 7.26 is written as 7.3 and 8 as
        /// 8.0. Widths of 1000 or more keep only their last three integral digits.
        /// </summary>
        [FieldConverter(typeof(DoubleConverter), 3, 1)]
        public double FormWidth;

        [FieldConverter(typeof(DoubleConverter), 3, 1)]
        public double PaveWidth;

        /// <summary>
        /// Years are plain four-digit numbers. An unset year of 0 is written as 0, not left blank.
        /// </summary>
        [FieldConverter(typeof(IntegerConverter), 4)]
        public int PaveYear;

        [FieldConverter(typeof(DoubleConverter), 3, 1)]
        public double SurfWidth;

        [FieldConverter(typeof(IntegerConverter), 4)]
        public int OrigSurfYear;

        /// <summary>
        /// Reseal types use the same code list as SurfType.
        /// </summary>
        [FieldConverter(typeof(SurfaceTypeConverter))]
        public string LatestResealType;

        [FieldConverter(typeof(IntegerConverter), 4)]
        public int ResealYear1;

        [FieldConverter(typeof(IntegerConverter), 4)]
        public int ResealYear2;

        [FieldConverter(typeof(TreatmentTypeConverter))]
        public string SurfTreatment;

        [FieldConverter(typeof(IntegerConverter), 4)]
        public int TreatmentYear;

        /// <summary>
        /// Left and right drainage share one code list.
        /// </summary>
        [FieldConverter(typeof(DrainageTypeConverter))]
        public string DrainageLeft;

        [FieldConverter(typeof(DrainageTypeConverter))]
        public string DrainageRight;

        [FieldConverter(typeof(IntegerConverter), 3)]
        public int SpeedLimit;

        [FieldConverter(typeof(RoadHierarchyConverter))]
        public string RoadHierarchy;

        /// <summary>
        /// Counts of 1,000,000 or more keep only the last six digits, e.g. 1234567 becomes 234567.
        /// </summary>
        [FieldConverter(typeof(IntegerConverter), 6)]
        public int TrafficCount;

        [FieldConverter(typeof(IntegerConverter), 4)]
        public int TrafficYear;

        [FieldConverter(typeof(GeneralTerrainConverter))]
        public string GeneralTerrain;

        [FieldConverter(typeof(SpecialUseConverter))]
        public string SpecialUse;

        /// <summary>
        /// FileHelpers needs the parameterless constructor to create records.
        /// </summary>
        public RoadInventory() { }

        /// <summary>
        /// The basic constructor of Road Inventory record
        /// </summary>
        /// <param name="roadNo">Road Number, maximum 7 alpha-numeric characters</param>
        /// <param name="carriageWay">Carriageway Type, accept S for single, L for left and R for right</param>
        /// <param name="metresStart">Start Measurement</param>
        /// <param name="metresEnd">End Measurement</param>
        /// <param name="xSecType">Cross Section Type, accept 0 unbuilt; 1 unformed; 2 formed; 3 paved; 4 sealed with no kerbing; 5 sealed with kerbing on oneside; 6 sealed with kerbing on both sides</param>
        /// <param name="surfType">Surface Type, Please refer to IRIS documentation</param>
        /// <param name="formWidth">Formation Width</param>
        /// <param name="paveWidth">Pavement Width</param>
        /// <param name="paveYear">Pavement Year</param>
        /// <param name="surfWidth">Surface Width</param>
        /// <param name="origSurfYear">Original Surface Year</param>
        /// <param name="latestResealType">Latest Reseal Type, Please refer to IRIS documentation</param>
        /// <param name="resealYear1">Reseal Year 1</param>
        /// <param name="resealYear2">Reseal Year 2</param>
        /// <param name="surfTreatment">Surface Treatment, accept UTR untreated; GRD maintenance grade; RSH resheet; ENZ enzyme additive; ENR bitumen enrichment</param>
        /// <param name="treatmentYear">Treatment Year</param>
        /// <param name="drainageLeft">Drainage Left, accept UKN unknown; ODR open drain; TBD table drain; UGP underground pipe; SWC depressed; DBK drain behind kerb; KBB kerb barrier; KMM kerb mountable; KSB kerb semi-barrier; KSM kerb semi-mountable; KFE kerb flush edge</param>
        /// <param name="drainageRight">Drainage Right, accept UKN unknown; ODR open drain; TBD table drain; UGP underground pipe; SWC depressed; DBK drain behind kerb; KBB kerb barrier; KMM kerb mountable; KSB kerb semi-barrier; KSM kerb semi-mountable; KFE kerb flush edge</param>
        /// <param name="speedLimit">Speed Limit in kph</param>
        /// <param name="roadHierarchy">Road Hierarchy, accept P for Primary; DA for distribution A; DB for distribution B; A for Access Road; LD for Local Distributor; RD for Regional Distributor</param>
        /// <param name="trafficCount">Traffic Count</param>
        /// <param name="trafficYear">Traffic Year</param>
        /// <param name="generalTerrain">General Terrain, Please refer to IRIS documentation</param>
        /// <param name="specialUse">Special Use, Accept B - Bus Lane; IA  - Indigenous Access; I Industrial; L Laneway; R Ramp; RT Rotary</param>
        public RoadInventory(string roadNo, string carriageWay, double metresStart, double metresEnd, string xSecType, string surfType,
                            double formWidth, double paveWidth, int paveYear, double surfWidth, int origSurfYear, string latestResealType,
                            int resealYear1, int resealYear2, string surfTreatment, int treatmentYear, string drainageLeft, string drainageRight,
                            int speedLimit, string roadHierarchy, int trafficCount, int trafficYear, string generalTerrain, string specialUse)
        {
            // Parameters run in a different order from the columns: carriageWay comes second here
            // but is the fourth column, after the two measurements. Positional calls must follow
            // this signature, not the file layout.
            RoadNo = roadNo;
            CarriageWay = carriageWay;
            MetresStart = metresStart;
            MetresEnd = metresEnd;
            XSecType = xSecType;
            SurfType = surfType;
            FormWidth = formWidth;
            PaveWidth = paveWidth;
            PaveYear = paveYear;
            SurfWidth = surfWidth;
            OrigSurfYear = origSurfYear;
            LatestResealType = latestResealType;
            ResealYear1 = resealYear1;
            ResealYear2 = resealYear2;
            SurfTreatment = surfTreatment;
            TreatmentYear = treatmentYear;
            DrainageLeft = drainageLeft;
            DrainageRight = drainageRight;
            SpeedLimit = speedLimit;
            RoadHierarchy = roadHierarchy;
            TrafficCount = trafficCount;
            TrafficYear = trafficYear;
            GeneralTerrain = generalTerrain;
            SpecialUse = specialUse;
        }
    }
}
