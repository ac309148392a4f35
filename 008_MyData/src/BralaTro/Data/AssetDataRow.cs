/*
 * Adapts one DataRow to the IAsset interface by reading named columns each time a property is
 * accessed, while the category is supplied from outside rather than read from the row. Nothing is
 * cached, so edits to the row are seen on the next read, and a column name absent from the row's
 * table makes the DataRow indexer throw.
 */
using System.Data;

namespace MyData.Data
{
    public class AssetDataRow : IAsset
    {
        private readonly string assetCateogry;
        private readonly DataRow assetDataRow;

        /// <summary>
        /// The row and category are stored as given, without null checks; a null row only fails
        /// when a row-backed property is read.
        /// </summary>
        public AssetDataRow(DataRow assetDataRow, string assetCateogry)
        {
            this.assetDataRow = assetDataRow;
            this.assetCateogry = assetCateogry;
        }

        public string AssetCategory
        {
            get { return this.assetCateogry; }
        }

        public int UniqueId
        {
            // Convert.ToInt32 accepts integer, long or numeric-string cell values, but a DBNull
            // value throws InvalidCastException.
            get { return System.Convert.ToInt32(this.assetDataRow["uniqueId"]); }
        }

        public string AssetID
        {
            // The string getters call ToString on the cell, so a DBNull value comes back as an
            // empty string rather than null.
            get { return this.assetDataRow["assetID"].ToString(); }
        }

        public string AssetName
        {
            get { return this.assetDataRow["assetName"].ToString(); }
        }

        public string AssetClass
        {
            get { return this.assetDataRow["assetClass"].ToString(); }
        }
        
        public string Segment
        {
            get { return this.assetDataRow["segmentID"].ToString(); }
        }

        public string Suburb
        {
            get { return this.assetDataRow["suburb"].ToString(); }
        }

        public string Locality
        {
            get { return this.assetDataRow["locality"].ToString(); }
        }

        public string Zone
        {
            get { return this.assetDataRow["zone"].ToString(); }
        }

        public string Description
        {
            get { return this.assetDataRow["comment"].ToString(); }
        }

        public string RoadNumber
        {
            get { return this.assetDataRow["roadNumber"].ToString(); }
        }

        public string RoadName
        {
            get { return this.assetDataRow["roadName"].ToString(); }
        }

        public string RoadType
        {
            get { return this.assetDataRow["roadType"].ToString(); }
        }

        public string Location
        {
            get { return this.assetDataRow["location"].ToString(); }
        }

        public string Hierarchy
        {
            get { return this.assetDataRow["hierarchy"].ToString(); }
        }
        
        public string Link
        {
            get { return this.assetDataRow["link"].ToString(); }
        }

        public string GID
        {
            get { return this.assetDataRow["GID"].ToString(); }
        }
    }
}
