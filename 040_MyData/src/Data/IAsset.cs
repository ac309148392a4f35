/*
 * Declares a read-only contract for an asset: its category, identity, road, area and descriptive
 * values, all as strings with getters only, so consumers can read an asset but cannot change it.
 */
namespace MyData.Data
{
    /// <summary>
    /// Asset behaviour
    /// </summary>
    public interface IAsset
    {
        string AssetCategory { get; }

        string AssetID { get; }

        string AssetName { get; }

        string RoadNumber { get; }

        string RoadName { get; }

        string Suburb { get; }

        /// <summary>
        ///  Retrieve Segment of an IassetData
        /// </summary>
        string Segment { get; }

        string Locality { get; }


        string Zone { get; }

        string Description { get; }

        string Location { get; }

        string Hierarchy { get; }

        string Link { get; }
    }
}
