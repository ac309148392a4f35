/*
 * Holds the database column names used for fleet records, plus a fixed list of column names common
 * to fleet records.
 */
namespace MyData.FleetAndPlantManagement
{
    public static class FleetRecordConstants
    {
        public const string COLUMN_AVAILABILITY_STATUS = "availabilityStatus";
        public const string COLUMN_NAME_ANNUAL_ESCALATION_COST = "annualEscalationCost";
        public const string COLUMN_NAME_ALLOCATION = "allocation";
        /// <summary>
        /// Despite the constant's name, the column value is "department", which is also how it
        /// appears in FLEET_COMMON_COLUMN_LIST.
        /// </summary>
        public const string COLUMN_NAME_DIRECTORATE = "department";
        public const string COLUMN_NAME_DIMENSION_DETAILS = "dimensionsDetails";
        public const string COLUMN_NAME_GARAGE_LOCATION = "garageLocation";
        public const string COLUMN_NAME_FLEET_MAKE = "make";
        public const string COLUMN_NAME_FLEET_MODEL = "model";
        public const string COLUMN_NAME_FLEET_MANUFACTURE_YEAR = "manufactureYear";
        public const string COLUMN_NAME_PRIMARY_FUEL = "primaryFuel";
        public const string COLUMN_NAME_REPLACEMENT_BUD = "replacementBud";
        public const string COLUMN_NAME_SECTION = "section";
        public const string COLUMN_NAME_UL = "UL";
        public const string COLUMN_NAME_DAILYDEP = "DailyDep"; 
        /// <summary>
        /// These two are static fields, not const, so any code can reassign them, and they cannot
        /// be used where a constant expression is required, such as attribute arguments or switch
        /// cases. FLEET_COMMON_COLUMN_LIST copies their values when the type initializes, so a
        /// later assignment does not change the list.
        /// </summary>
        public static string COLUMN_NAME_REPLACEMENT_DRIVER = "replacementDriver";
        public static string COLUMN_NAME_CODE = "code";
        public const string COLUMN_NAME_UTILIZATION_TYPE = "fleetUtilizationType";
        /// <summary>
        /// The constant's name speaks of a purchase date, but the column it names is
        /// "yearPurchased".
        /// </summary>
        public const string COLUMN_NAME_PURCHASE_DATE = "yearPurchased";
        public const string COLUMN_NAME_REPLACEMENT_COMMENTS = "replacementComments";
        public const string COLUMN_NAME_PROPOSED_SOLD = "proposeddateSold";
        public const string COLUMN_NAME_REPLACEMENT_TIME = "replacementCycleTime";
        public const string COLUMN_NAME_REPLACEMENT_USE = "replacementCycleUse";
        public const string COLUMN_NAME_ESTIMATE_TRADEIN = "estTradein";
        public const string COLUMN_NAME_TOTAL_STATUS = "totalStatus";
        public const string COLUMN_NAME_TARGET_PA_METER = "targetPaMeter";


        /// <summary>
        /// Most entries are literals that repeat the values of the constants above (for example
        /// "make" equals COLUMN_NAME_FLEET_MAKE), so changing a constant does not update this list;
        /// only the last two entries refer to fields. The array reference is readonly, but its
        /// elements can still be overwritten by any caller, and that would affect every user of the
        /// list.
        /// </summary>
        public static readonly string[] FLEET_COMMON_COLUMN_LIST = new[]
        {
            "uniqueID",
            "assetID",
            "assetName",
            "assetClass" ,
            "zone",
            "assetSubClass",
            "availabilityStatus",
            "assetType",      
            "assetSubType",
            "segmentID",
            "allocation",
            "department",
            "dimensionsDetails",
            "financialClass",
            "financialSubClass",
            "garageLocation",
            "hierarchy",
            "locality",
            "make",
            "model",
            "manufactureYear",
            "primaryFuel",
            "section",
            "suburb",
            "fleetUtilizationType",
            "yearPurchased", 
            COLUMN_NAME_REPLACEMENT_DRIVER,
            COLUMN_NAME_CODE
        };
    }
}
