using System;

namespace MyData.GIS.ArcGISServer
{
    /// <summary>
    /// The arguments of the last QueryManyIDs call the map control was asked for (the layer ID is
    /// kept as AssetCategory), so that the query can be run again once the page has loaded.
    /// </summary>
    public class QueryParams
    {
        public String AssetCategory { get; set; }

        public String QueryString { get; set; }

        public String ServerURL { get; set; }
    }
}
