/*
 * Holds the common attributes of one aggregate-layer GIS asset as strings in two parallel
 * dictionaries. One is keyed by field names and the other by display captions. Every typed
 * property setter writes the same value into both dictionaries, and every getter reads only the
 * field-name dictionary. The constructor calls ResetInfoData, which seeds every known key with an
 * empty string, so getters find their keys from then on. UniqueID, StartChainage and EndChainage
 * convert between their stored text and numbers on each access.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MyData.GIS
{
    /// <summary>
    /// a class that contains minimum and common information of GIS asset from aggregate layer.
    /// </summary>
    public class AggregateGenericAssetInfo
    {
        /// <summary>
        /// Kept outside both dictionaries, so ResetInfoData leaves it unchanged.
        /// </summary>
        private string assetCategoryTableName;
        /// <summary>
        /// Field name to value; this is the dictionary every getter reads, and
        /// PropertyFieldNameCollection exposes it.
        /// </summary>
        private Dictionary<string, string> propertyFileNameCollection;
        /// <summary>
        /// Caption to value; setters mirror each written value here so a caption-keyed view stays
        /// in step with the field-keyed one.
        /// </summary>
        private Dictionary<string, string> propertyCaptionCollection;

        /// <summary>
        /// asset category field in layer
        /// </summary>
		public static string ASSET_CATEGORY_COLUMN_REF = "assetCategory";
		
		/// <summary>
		/// asset ID field in layer
		/// </summary>
		public static string UNIQUE_ID_COLUMN_REF = "assetID";

        #region field and caption

        /// <summary>
        /// Captions are keys of propertyCaptionCollection. These are public, non-readonly statics:
        /// changing one after an instance is reset leaves that instance seeded under the old key,
        /// and a later setter adds a second entry under the new one.
        /// </summary>
        public static string ASSET_CATEGORY_CAPTION = "Category";
        public static string ASSET_ID_CAPTION = "Asset ID";
        public static string ASSET_NAME_CAPTION = "Asset Name";
        public static string SEGMENT_CAPTION = "Segment";
        public static string AMENITY_CAPTION = "Amenity";
        public static string SUBURB_CAPTION = "Suburb";
        public static string LOCALITY_CAPTION = "Locality";
        public static string ZONE_CAPTION = "Zone";
        public static string ADDRESS_CAPTION = "Address";
        public static string DESCRIPTION_CAPTION = "Description";
        public static string UNIQUE_ID_CAPTION = "Unique ID";
        public static string ROAD_NUMBER_CAPTION = "Road Number";
        public static string ROAD_NAME_CAPTION = "Road Name";
        public static string LOCATION_CAPTION = "Location";
        public static string COMMENTS_CAPTION = "Comment";
        public static string CROSSING_CAPTION = "Crossing";
        public static string HIERARCHY_CAPTION = "Hierarchy";
        public static string START_CHAINAGE_CAPTION = "Start Chainage";
        public static string END_CHAINAGE_CAPTION = "End Chainage";
        public static string LINK_CAPTION = "Link";
        public static string CARRIAGEWAY_CODE_CAPTION = "Carriageway Code";

        /// <summary>
        /// Field names are keys of propertyFileNameCollection. Getters index the dictionary
        /// directly, so if one of these values changes after an instance is reset, that getter
        /// throws KeyNotFoundException until ResetInfoData runs again.
        /// </summary>
        public static string ASSET_CATEGORY_FIELD = "category";
        public static string UNIQUE_ID_FIELD = "uniqueID";
        public static string ASSET_ID_FIELD = "assetID";
        public static string ASSET_NAME_FIELD = "assetName";
        public static string SEGMENT_FIELD = "segmentID";
        public static string AMENITY_FIELD = "segmentID";
        public static string SUBURB_FIELD = "suburb";
        public static string LOCALITY_FIELD = "locality";
        public static string ZONE_FIELD = "zone";
        public static string ROAD_NUMBER_FIELD = "roadNumber";
        public static string ROAD_NAME_FIELD = "roadName";
        public static string LOCATION_FIELD = "location";
        public static string COMMENTS_FIELD = "comment";
        public static string CROSSING_FIELD = "crossing";
        /// <summary>
        /// Used as the hierarchy key in the field dictionary even though it is named as a column
        /// reference.
        /// </summary>
        public static string HIERARCHY_COLUMN_REF = "hierarchy";
    
        public static string START_CHAINAGE_COLUMN_REF = "startChainage";
        public static string END_CHAINAGE_COLUMN_REF = "endChainage";
        public static string START_NODE_COLUMN_REF = "startNode";
        public static string END_NODE_COLUMN_REF = "endNode";
        public static string LINK_COLUMN_REF = "link";
        public static string CARRIAGEWAY_CODE_REF = "carriagewayCode";

        /// <summary>
        /// Seeds the field-name dictionary in ResetInfoData. Dictionary.Add throws on a repeated
        /// key, so entries must be distinct from each other and from ASSET_CATEGORY_FIELD. The 17
        /// entries line up by position with COMMON_CAPTION_LIST; for example, index 11 is
        /// "hierarchy" here and "Hierarchy" there.
        /// </summary>
        public static string[] COMMON_FIELD_LIST
        =
        {
            UNIQUE_ID_FIELD,
            ASSET_ID_FIELD,
            ASSET_NAME_FIELD,
            SEGMENT_FIELD,
            SUBURB_FIELD,
            LOCALITY_FIELD,
            ZONE_FIELD,
            ROAD_NUMBER_FIELD,
            ROAD_NAME_FIELD,
            LOCATION_FIELD,
            COMMENTS_FIELD,
            HIERARCHY_COLUMN_REF,
            CROSSING_FIELD,
            START_CHAINAGE_COLUMN_REF,
            END_CHAINAGE_COLUMN_REF,
            LINK_COLUMN_REF,
            CARRIAGEWAY_CODE_REF

        };

        /// <summary>
        /// Seeds the caption dictionary, so entries must be distinct and must not equal
        /// ASSET_CATEGORY_CAPTION, which is added separately. Captions that are not listed, such as
        /// DESCRIPTION_CAPTION, get no seeded key.
        /// </summary>
        public static string[] COMMON_CAPTION_LIST
        =
        {
            UNIQUE_ID_CAPTION,
            ASSET_ID_CAPTION,
            ASSET_NAME_CAPTION,
            SEGMENT_CAPTION,
            SUBURB_CAPTION,
            LOCALITY_CAPTION,
            ZONE_CAPTION,
            ROAD_NUMBER_CAPTION,
            ROAD_NAME_CAPTION,
            LOCATION_CAPTION,
            COMMENTS_CAPTION,
            HIERARCHY_CAPTION,	
            CROSSING_CAPTION,
            START_CHAINAGE_CAPTION,
            END_CHAINAGE_CAPTION,
            LINK_CAPTION,
            CARRIAGEWAY_CODE_CAPTION 
        };

        #endregion

        #region properties and fields
        /// <summary>
        /// Category is kept apart from the common lists; ResetInfoData adds its two keys
        /// explicitly.
        /// </summary>
        public string AssetCategory
        {
            get { return propertyFileNameCollection[ASSET_CATEGORY_FIELD]; }
            set
            {
                propertyFileNameCollection[ASSET_CATEGORY_FIELD] = value;
                propertyCaptionCollection[ASSET_CATEGORY_CAPTION] = value;
            }

        }

        /// <summary>
        /// database table name for the aggregate layer
        /// </summary>
        public string AssetCategoryTableName
        {
            get { return assetCategoryTableName; }
            set { assetCategoryTableName = value; }
        }

        /// <summary>
        /// aggregate layer asset unique ID
        /// </summary>
        public int UniqueID
        {
            get
            {
                // Null or empty counts as no ID; for example, a freshly constructed instance
                // returns -1. Text such as "42" returns 42, and non-numeric text makes
                // Convert.ToInt32 throw FormatException.
                if (string.IsNullOrEmpty(propertyFileNameCollection[UNIQUE_ID_FIELD]))
                {
                    return -1;
                }
                return Convert.ToInt32(propertyFileNameCollection[UNIQUE_ID_FIELD]);
            }
            set
            {
                // The int is stored as text in both dictionaries, so the getter must parse it
                // back.
                propertyFileNameCollection[UNIQUE_ID_FIELD] =Convert.ToString( value);
                propertyCaptionCollection[UNIQUE_ID_CAPTION] = Convert.ToString( value);
            }
        }

        /// <summary>
        /// asset ID corresponds to the column name specified in AggregateGenericAssetInfo.UNIQUE_ID_COLUMN_REF
        /// </summary>
        public string AssetID
        {
            get { return propertyFileNameCollection[ASSET_ID_FIELD]; }
            set
            {
                propertyFileNameCollection[ASSET_ID_FIELD] = value;
                propertyCaptionCollection[ASSET_ID_CAPTION] = value;
            }

        }

        /// <summary>
        /// asset name of the aggregate layer asset
        /// </summary>
        public string AssetName
        {

            get { return propertyFileNameCollection[ASSET_NAME_FIELD]; }
            set
            {
                propertyFileNameCollection[ASSET_NAME_FIELD] = value;
                propertyCaptionCollection[ASSET_NAME_CAPTION] = value;
            }

        }

        /// <summary>
        /// THe segment
        /// </summary>
        public string Segment
        {

            get { return propertyFileNameCollection[SEGMENT_FIELD]; }
            set
            {
                propertyFileNameCollection[SEGMENT_FIELD] = value;
                propertyCaptionCollection[SEGMENT_CAPTION] = value;
            }
        }

        /// <summary>
        /// The Suburb
        /// </summary>
        public string Suburb
        {
            get { return propertyFileNameCollection[SUBURB_FIELD]; }
            set
            {
                propertyFileNameCollection[SUBURB_FIELD] = value;
                propertyCaptionCollection[SUBURB_CAPTION] = value;
            }
        }

        /// <summary>
        /// The Locality
        /// </summary>
        public string Locality
        {
            get { return propertyFileNameCollection[LOCALITY_FIELD]; }
            set
            {
                propertyFileNameCollection[LOCALITY_FIELD] = value;
                propertyCaptionCollection[LOCALITY_CAPTION] = value;
            }
        }

        /// <summary>
        /// The Zone
        /// </summary>
        public string Zone
        {

            get { return propertyFileNameCollection[ZONE_FIELD]; }
            set
            {
                propertyFileNameCollection[ZONE_FIELD] = value;
                propertyCaptionCollection[ZONE_CAPTION] = value;
            }
        }

        /// <summary>
        /// The Description
        /// </summary>
        public string Description
        {
            // Description reads and writes the comment entries (COMMENTS_FIELD and
            // COMMENTS_CAPTION), not a separate description key.
            get { return propertyFileNameCollection[COMMENTS_FIELD]; }
            set
            {
                propertyFileNameCollection[COMMENTS_FIELD] = value;
                propertyCaptionCollection[COMMENTS_CAPTION] = value;
            }
        }

        /// <summary>
        /// The road number
        /// </summary>
        public string RoadNumber
        {
            get { return propertyFileNameCollection[ROAD_NUMBER_FIELD]; }
            set
            {
                propertyFileNameCollection[ROAD_NUMBER_FIELD] = value;
                propertyCaptionCollection[ROAD_NUMBER_CAPTION] = value;
            }
        }

        /// <summary>
        /// The road name
        /// </summary>
        public string RoadName
        {
            get { return propertyFileNameCollection[ROAD_NAME_FIELD]; }
            set
            {
                propertyFileNameCollection[ROAD_NAME_FIELD] = value;
                propertyCaptionCollection[ROAD_NAME_CAPTION] = value;
            }
        }

        /// <summary>
        /// The Crossing
        /// </summary>
        public string Crossing
        {
            get { return propertyFileNameCollection[CROSSING_FIELD]; }
            set
            {
                propertyCaptionCollection[CROSSING_CAPTION] = value;
                propertyFileNameCollection[CROSSING_FIELD] = value;
            }
        }

        /// <summary>
        /// The Location
        /// </summary>
        public string Location
        {
            get { return propertyFileNameCollection[LOCATION_FIELD]; }
            set
            {
                propertyFileNameCollection[LOCATION_FIELD] = value;
                propertyCaptionCollection[LOCATION_CAPTION] = value;
            }
        }
        /// <summary>
        /// The asset hierachy
        /// </summary>
        public string Hierarchy
        {
            get { return propertyFileNameCollection[HIERARCHY_COLUMN_REF]; }
            set
            {
                propertyFileNameCollection[HIERARCHY_COLUMN_REF] = value;
                propertyCaptionCollection[HIERARCHY_CAPTION] = value;
            }
        }
      
        /// <summary>
        /// The starting chainage
        /// </summary>
        public double? StartChainage
        {
            get
            {
                if (!string.IsNullOrEmpty(propertyFileNameCollection[START_CHAINAGE_COLUMN_REF]))
                {
                    return Convert.ToDouble(propertyFileNameCollection[START_CHAINAGE_COLUMN_REF]);
                }
                else
                {
                    return null;
                }
            }
            set
            {
                if(!value.HasValue)
                {
                    // Clearing stores null in both dictionaries rather than removing the keys, so
                    // later lookups still succeed.
                    propertyFileNameCollection[START_CHAINAGE_COLUMN_REF] = null;
                    propertyCaptionCollection[START_CHAINAGE_CAPTION] = null;
                }
                else
                {
                    // For example, 12.5 is stored as its current-culture text and parsed back to
                    // 12.5 by the getter.
                    propertyFileNameCollection[START_CHAINAGE_COLUMN_REF] = value.ToString();
                    propertyCaptionCollection[START_CHAINAGE_CAPTION] = value.ToString();

                }
            }
        }
       
        /// <summary>
        ///  the ending chainage
        /// </summary>
        public double? EndChainage
        {
            get
            {
                // Same rule as StartChainage: null or empty text means no chainage.
                if (!string.IsNullOrEmpty(propertyFileNameCollection[END_CHAINAGE_COLUMN_REF]))
                {
                    return Convert.ToDouble(propertyFileNameCollection[END_CHAINAGE_COLUMN_REF]);
                }
                else
                {
                    return null;
                }
            }
            set
            {
                if (!value.HasValue)
                {
                    // Keeps both keys present with null values so the getter's indexer never
                    // throws.
                    propertyFileNameCollection[END_CHAINAGE_COLUMN_REF] = null;
                    propertyCaptionCollection[END_CHAINAGE_CAPTION] = null;
                }
                else
                {
                    propertyFileNameCollection[END_CHAINAGE_COLUMN_REF] = value.ToString();
                    propertyCaptionCollection[END_CHAINAGE_CAPTION] = value.ToString();

                }
            }
        }

        /// <summary>
        /// the asset link reference
        /// </summary>
        public string Link
        {
            get { return propertyFileNameCollection[LINK_COLUMN_REF]; }
            set { propertyFileNameCollection[LINK_COLUMN_REF] = value;
            propertyCaptionCollection[LINK_CAPTION] = value;}
        }

        /// <summary>
        /// carriageway code of the asset
        /// </summary>
        public string CarriagewayCode
        {
            get { return propertyFileNameCollection[CARRIAGEWAY_CODE_REF]; }
            set { propertyFileNameCollection[CARRIAGEWAY_CODE_REF] = value; 
            propertyCaptionCollection[CARRIAGEWAY_CODE_CAPTION] = value;}
        }

        /// <summary>
        /// Returns the live dictionary, so a caller's edits change what the typed getters return.
        /// </summary>
        public Dictionary<string, string> PropertyFieldNameCollection
        {
            get { return propertyFileNameCollection; }
        }

        /// <summary>
        /// Also the live dictionary; caption keys without a typed property, such as Category, are
        /// only reachable through it.
        /// </summary>
        public Dictionary<string, string> PropertyCaptionCollection
        {
            get { return propertyCaptionCollection; }
        }
        #endregion 
        /// <summary>
        /// The dictionaries must exist before ResetInfoData, which clears and fills them.
        /// </summary>
        public AggregateGenericAssetInfo()
        {
            propertyFileNameCollection = new Dictionary<string, string>();
            propertyCaptionCollection = new Dictionary<string, string>();
           
            ResetInfoData();
        }

        public void ResetInfoData()
        {
            // Clearing first lets a reset reuse the same dictionary objects; without it, the Add
            // calls below would throw on the existing keys.
            propertyFileNameCollection.Clear();
            propertyCaptionCollection.Clear();
            // Category is added on its own because it appears in neither common list.
            propertyFileNameCollection.Add(ASSET_CATEGORY_FIELD, string.Empty);
            propertyCaptionCollection.Add(ASSET_CATEGORY_CAPTION, string.Empty);
            foreach (string field in COMMON_FIELD_LIST)
            {
                // Every field starts as an empty string, which is why UniqueID starts at -1 and
                // the chainages start at null.
                propertyFileNameCollection.Add(field, string.Empty);
            }
            foreach (string field in COMMON_CAPTION_LIST)
            {
                propertyCaptionCollection.Add(field, string.Empty);
            }
        }
    }
}
