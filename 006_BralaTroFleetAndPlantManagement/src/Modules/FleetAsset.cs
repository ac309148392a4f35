/*
 * Holds one fleet asset read from a database row and exposes it through IFleetAsset. The
 * constructor copies named columns of the DataRow into properties whose setters are private, so an
 * instance keeps the values it was built with. The IFleetAsset members forward to those properties
 * under different names, report the category as "Fleet", and return empty strings for the road,
 * description, link and GID members, which no column fills. FleetActivityBasedCostingReportWrapper
 * builds on this class and adds its expense columns after the base constructor has read the fleet
 * columns.
 */
using System;
using System.Data;
using Cysalix.Common.Util;
using MyData.Data;

namespace MyData.FleetAndPlantManagement.Modules
{
    public class FleetAsset : IFleetAsset
    {
        #region Constants
        
        /// <summary>
        /// Column name that the constructor reads into registrationNumber, public so other code can
        /// use the same name.
        /// </summary>
        public const string FIELD_REGISTRATION_NUMBER = "registrationNumber";

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="FleetAsset"/> class.
        /// </summary>
        public FleetAsset(DataRow datarow)
        {             
            // A null row throws ArgumentException before any column is read, so no partly filled
            // asset is built.
            if (datarow == null)
            {
                throw new ArgumentException("Datarow can not be null", "datarow");
            }

            // Each property is filled through the GetPropertyValue extension, and the type
            // argument sets the result type: uniqueID comes back as int and the year columns as
            // DateTime.
            uniqueID = datarow.GetPropertyValue<int>("uniqueID"); 
            assetID = datarow.GetPropertyValue<string>("assetID");
            assetName = datarow.GetPropertyValue<string>("assetName");
            segmentID = datarow.GetPropertyValue<string>("segmentID");
            assetClass = datarow.GetPropertyValue<string>("assetClass");
            assetSubClass = datarow.GetPropertyValue<string>("assetSubClass");
            zone = datarow.GetPropertyValue<string>("zone");
            make = datarow.GetPropertyValue<string>("make");
            model = datarow.GetPropertyValue<string>("model");
            hierarchy = datarow.GetPropertyValue<string>("hierarchy");
            manufactureYear = datarow.GetPropertyValue<DateTime>("manufactureYear");
            department = datarow.GetPropertyValue<string>("department");
            section = datarow.GetPropertyValue<string>("section");
            location = datarow.GetPropertyValue<string>("allocation");
            financialClass = datarow.GetPropertyValue<string>("financialClass");
            financialSubClass = datarow.GetPropertyValue<string>("financialSubClass");
            assetType = datarow.GetPropertyValue<string>("assetType");
            assetSubType = datarow.GetPropertyValue<string>("assetSubType");
            yearPurchased = datarow.GetPropertyValue<DateTime>("yearPurchased");
            availabilityStatus = datarow.GetPropertyValue<string>("availabilityStatus");            
            garageLocation = datarow.GetPropertyValue<string>("garageLocation");
            locality = datarow.GetPropertyValue<string>("locality");
            suburb = datarow.GetPropertyValue<string>("suburb");
            dimensionsDetails = datarow.GetPropertyValue<string>("dimensionsDetails");
            allocation = datarow.GetPropertyValue<string>("allocation");
            fleetUtilizationType = datarow.GetPropertyValue<string>("fleetUtilizationType");
            primaryFuel = datarow.GetPropertyValue<string>("primaryFuel");
            // Two columns use names from constants rather than literals: the registration number
            // uses this class's own constant, and code uses the name from FleetRecordConstants.
            registrationNumber = datarow.GetPropertyValue<string>(FIELD_REGISTRATION_NUMBER);
            code = datarow.GetPropertyValue<string>(FleetRecordConstants.COLUMN_NAME_CODE);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The constructor is the only place in this class that assigns these properties, so they
        /// don't change once the object is built.
        /// </summary>
        public int uniqueID
        {
            get; private set;
        }

        public string assetID
        {
            get; private set;
        }

        public string assetName
        {
            get; private set;
        }

        public string assetClass
        {
            get; private set;
        }

        public string assetSubClass
        {
            get; private set;
        }

        public string zone
        {
            get; private set;
        }

        public string make
        {
            get; private set;
        }

        public string model
        {
            get; private set;
        }

        public string hierarchy
        {
            get; private set;
        }

        public DateTime? manufactureYear
        {
            get; private set;
        }

        public string department
        {
            get; private set;
        }

        public string section
        {
            get; private set;
        }

        public string location
        {
            get; private set;
        }

        public string financialClass
        {
            get; private set;
        }

        public string financialSubClass
        {
            get; private set;
        }

        public string assetType
        {
            get; private set;
        }

        public string assetSubType
        {
            get; private set;
        }

        public DateTime? yearPurchased
        {
            get; private set;
        }

        public string availabilityStatus
        {
            get; private set;
        }

        public string segmentID
        {
            get; private set;
        }

        public string garageLocation
        {
            get; private set;
        }

        public string locality
        {
            get; private set;
        }

        public string suburb
        {
            get; private set;
        }

        public string dimensionsDetails
        {
            get; private set;
        }

        public string allocation
        {
            get; private set;
        }

        public string fleetUtilizationType
        {
            get; private set;
        }

        public string primaryFuel
        {
            get; private set;
        }

        public string registrationNumber
        {
            get; private set;
        }

        public string code
        {
            get; private set;
        }
        #endregion

        #region IFleetAsset Members

        /// <summary>
        /// This is a fixed value, so every instance reports "Fleet" whatever its assetClass or
        /// assetType columns hold.
        /// </summary>
        public string AssetCategory
        {
            get { return "Fleet"; }
        }

        /// <summary>
        /// Most IFleetAsset members below read the lower-case properties above, so they carry
        /// whatever the constructor read from the row.
        /// </summary>
        public int UniqueId
        {
            get { return uniqueID; }
        }

        public string AssetID
        {
            get { return assetID; }
        }

        public string AssetName
        {
            get { return assetName; }
        }

        public string AssetClass
        {
            get { return assetClass; }
        }

        /// <summary>
        /// No column fills RoadNumber, RoadName or RoadType, so they return an empty string for
        /// every fleet asset, never null.
        /// </summary>
        public string RoadNumber
        {
            get { return ""; }
        }

        public string RoadName
        {
            get { return ""; }
        }

        public string RoadType
        {
            get { return ""; }
        }

        public string Suburb
        {
            get { return suburb; }
        }

        /// <summary>
        /// Segment is exposed under a different name from its backing property and returns the
        /// segmentID column.
        /// </summary>
        public string Segment
        {
            get { return segmentID; }
        }

        public string Locality
        {
            get { return locality; }
        }

        public string Zone
        {
            get { return zone; }
        }

        /// <summary>
        /// Description is also a fixed empty string and is not read from the row.
        /// </summary>
        public string Description
        {
            get { return ""; }
        }

        public string Location
        {
            get { return location; }
        }

        public string Hierarchy
        {
            get { return hierarchy; }
        }

        /// <summary>
        /// Link and GID have no backing property and always return an empty string.
        /// </summary>
        public string Link
        {
            get { return ""; }
        }

        public string GID
        {
            get { return ""; }
        }
        #endregion
    }
}
