/*
 * Turns one data row into an immutable asset record of sixteen strings, and supplies "N/A" and
 * blank placeholder assets. Create reads each field by column name through getValue, which turns
 * missing columns and null values into empty strings, so tables that lack some columns still yield
 * a complete asset. The category is not read from the row; the caller passes it in and it is
 * stored unchanged. A null row gives the same result as CreateEmptyAsset for that category. Once
 * built, an asset cannot change, because every field is readonly and only exposed through getters.
 */
using System;
using System.Linq;
using MyData.Data;
using MyData.Controls;
using Cysalix.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using System.Data;

namespace MyData.Components
{
    public class Asset : IAsset
    {
        /// <summary>
        /// These fields are set only by the public constructor; the protected constructor leaves
        /// all of them null.
        /// </summary>
        private readonly string assetCategory;
        private readonly string assetId;
        private readonly string assetName;
        private readonly string assetClass;
        private readonly string roadNumber;
        private readonly string roadName;
        private readonly string roadType;
        private readonly string suburb;
        private readonly string segment;
        private readonly string locality;
        private readonly string zone;
        private readonly string description;
        private readonly string location;
        private readonly string hierarchy;
        private readonly string link;
        private readonly string gid;

        /// <summary>
        /// Instances made through this constructor return null from every string getter, not empty
        /// strings as the factory methods produce.
        /// </summary>
        protected Asset() { }

        /// <summary>
        /// All parameters are strings and are matched by position, so passing two of them in the
        /// wrong order still compiles and quietly swaps those fields.
        /// </summary>
        public Asset(string assetCategory, string assetId, string assetName, string assetClass, string roadNumber, 
            string roadName, string roadType, string suburb, string segment, string locality, string zone, string description, 
            string location, string hierarchy, string link, string gid)
        {
            this.assetCategory = assetCategory;
            this.assetId = assetId;
            this.assetName = assetName;
            this.assetClass = assetClass;
            this.roadNumber = roadNumber;
            this.roadName = roadName;
            this.roadType = roadType;
            this.suburb = suburb;
            this.segment = segment;
            this.locality = locality;
            this.zone = zone;
            this.description = description;
            this.location = location;
            this.hierarchy = hierarchy;
            this.link = link;
            this.gid = gid;
        }


        public string AssetCategory
        {
            get
            {
                return assetCategory;
            }
        }

        public int UniqueId { get; private set; }

        public string AssetID
        {
            get
            {
                return assetId;
            }
        }

        public string AssetName
        {
            get
            {
                return assetName;
            }
        }

        public string AssetClass
        {
            get
            {
                return assetClass;
            }
        }

        public string RoadNumber
        {
            get
            {
                return roadNumber;
            }
        }

        public string RoadName
        {
            get
            {
                return roadName;
            }
        }

        public string RoadType
        {
            get
            {
                return roadType;
            }
        }

        public string Suburb
        {
            get
            {
                return suburb;
            }
        }

        public string Segment
        {
            get
            {
                return segment;
            }
        }

        public string Locality
        {
            get
            {
                return locality;
            }
        }

        public string Zone
        {
            get
            {
                return zone;
            }
        }

        public string Description
        {
            get
            {
                return description;
            }
        }

        public string Location
        {
            get
            {
                return location;
            }
        }

        public string Hierarchy
        {
            get
            {
                return hierarchy;
            }
        }


        public string Link
        {
            get
            {
                return link;
            }
        }

        public string GID
        {
            get
            {
                return gid;
            }
        }

        /// <summary>
        /// Hands the view's underlying DataRow to the DataRow overload, so both entry points map
        /// columns the same way.
        /// </summary>
        public static IAsset Create(string assetCategory, DataRowView rowView)
        {
            return Create(assetCategory, rowView.Row);
        }


        public static IAsset Create(string assetCategory, DataRow row)
        {
            if (row != null)
            {
                // The column names here are the schema contract: a misspelled name is not an
                // error, it just leaves that field empty.
                string assetId = getValue(row, "assetID");
                string assetName = getValue(row, "assetName");
                string assetClass = getValue(row, "assetClass");
                string roadName = getValue(row, "roadName");
                string roadNumber = getValue(row, "roadNumber");
                string roadType = getValue(row, "roadType");
                string suburb = getValue(row, "suburb");
                // The Segment field comes from the "segmentID" column, not from a column named
                // "segment".
                string segment = getValue(row, "segmentID");
                string locality = getValue(row, "locality");
                string zone = getValue(row, "zone");
                // The Description field is filled from the "comment" column.
                string description = getValue(row, "comment");
                string location = getValue(row, "location");
                string hierarchy = getValue(row, "hierarchy");
                string link = getValue(row, "link");
                string gid = getValue(row, "GID");
                // Fields were read in a different order than the constructor takes them, for
                // example roadName before roadNumber, so this call must follow the constructor's
                // parameter order.
                return new Asset(assetCategory, assetId, assetName, assetClass, roadNumber, roadName, roadType, suburb, segment, locality, zone, description, location, hierarchy, link, gid);
            }
            else
            {
                // A null row is treated as "no asset", giving the requested category with every
                // other field blank.
                return CreateEmptyAsset(assetCategory);
            }
        }

        /// <summary>
        /// Returns the field as text, with empty string as the fallback, so callers never receive
        /// null. Example: a table without a "zone" column gives "", while an int column holding 42
        /// gives "42".
        /// </summary>
        private static string getValue(DataRow row, string fieldName)
        {
            if (row == null || !row.Table.Columns.Contains(fieldName))
            {
                return string.Empty;
            }
            // Database nulls come back as DBNull.Value, which is not null; its ToString returns an
            // empty string, so they also end up as "".
            object result = row[fieldName];

            if (result != null)
            {
                return result.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Unlike CreateEmptyAsset, this fills the category with "N/A" as well, so the result does
        /// not belong to any real category.
        /// </summary>
        public static IAsset CreateNAAsset()
        {
            return new Asset("N/A", "N/A", "N/A", "N/A", "N/A", "N/A", "N/A", "N/A", "N/A", "N/A", "N/A",
                "N/A", "N/A", "N/A", "N/A", "N/A");
        }

        /// <summary>
        /// Keeps the caller's category so the placeholder can still be grouped with real assets of
        /// that category.
        /// </summary>
        public static IAsset CreateEmptyAsset(string assetCategory)
        {
            return new Asset(assetCategory, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
                string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
        }
    }

}
