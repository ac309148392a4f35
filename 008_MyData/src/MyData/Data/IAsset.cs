/*
 * Exposes the descriptive and location text of an asset as read-only strings, plus an integer
 * UniqueId. Every member is a getter, so the interface itself never changes an asset.
 */
using System;

namespace MyData.Data
{
    public interface IAsset 
    {
        String AssetCategory { get; }
        String AssetID { get; }
        String AssetName { get; }
        String AssetClass { get; }
        String RoadNumber { get; }
        String RoadName { get; }
        String RoadType { get; }
        String Suburb { get; }
        String Segment { get; }
        String Locality { get; }
        String Zone { get; }
        String Description { get; }
        String Location { get; }
        String Hierarchy { get; }
        String Link { get; }
        int UniqueId { get; }
        String GID { get; }
    }
}
