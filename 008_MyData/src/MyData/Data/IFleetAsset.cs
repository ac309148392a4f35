/*
 * Extends the general asset view with fleet details. These include make, model, department and
 * section, financial and type classes, manufacture and purchase years, availability, garage
 * location, fuel, utilization and registration.
 */
using System;
using MyData.Data;

namespace MyData.Data
{
    public interface IFleetAsset : IAsset
    {        
        /// <summary>
        /// These members sit beside the IAsset members, with some names differing only in case,
        /// such as uniqueID and UniqueId. C# names are case-sensitive, so an implementer must
        /// supply both sets.
        /// </summary>
        int uniqueID { get; }        
        string assetID { get; }
        string assetName { get; }
        string assetClass { get; }
        string assetSubClass { get; }
        string zone { get; }
        string make { get; }
        string model { get; } 
        string hierarchy { get; }       
        /// <summary>
        /// manufactureYear and yearPurchased are nullable DateTime values, so a missing year can be
        /// null rather than a default date.
        /// </summary>
        DateTime? manufactureYear { get; }
        string department { get; }
        string section { get; }        
        string location { get; }
        string financialClass { get; }
        string financialSubClass { get; }              
        string assetType { get; }
        string assetSubType { get; }
        DateTime? yearPurchased { get; }
        string availabilityStatus { get; }
        string segmentID { get; }
        string garageLocation { get; }
        string locality { get; }
        string suburb { get; }
        string dimensionsDetails { get; }
        string allocation { get; }
        string fleetUtilizationType { get; }
        string primaryFuel { get; }
        string registrationNumber { get; }
    }
}
