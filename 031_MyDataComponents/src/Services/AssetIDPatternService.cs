/*
 * Keeps category ID patterns in one in-memory DataTable whose layout comes from an XML resource
 * read in the constructor. Load fills that table through the database service. GetPattern,
 * GetAllCategoryFlags and IDFlagIsOn only read the rows already in the table, so they return
 * database values only after Load has run. SaveChanges adds or edits rows for the given patterns
 * and then writes the whole batch back in one UpdateDataTable call.
 */
namespace MyData.Components.Services
{
    using System;
    using MyData.Data;
    using Cysalix.Data.Database;
    using MyData.Resource;
    using System.Data;
    using Cysalix.Common.Util;
    using System.Collections.Generic;
    using System.Linq;

    public class AssetIDPatternService : IAssetIDPatternService
    {
        private Cysalix.Data.Database.IDatabaseService _databaseService;
        private IXmlResourceService _xmlResourceService;
        private DataTable _categoryPatternTable;

        public AssetIDPatternService(IXmlResourceService xmlResourceService, Cysalix.Data.Database.IDatabaseService databaseService)
        {
            this._xmlResourceService = xmlResourceService;
            this._databaseService = databaseService;

            // Without this resource the table has no columns to work with, so the constructor
            // throws instead of building a half-ready service.
            var document = xmlResourceService.GetDocument(MyData.Resource.XmlType.Database, "System.CategoryPattern.xml");
            if (document == null)
            {
                throw new Exception("unable to locate category pattern db xml");
            }

            this._categoryPatternTable = MyData.Data.MDDataTableHelper.CreateDataTable(document);
        }

        /// <summary>
        /// Returns null when no row has an exactly matching identifier; if several rows match, the
        /// first one is returned.
        /// </summary>
        public AssetIDPattern GetPattern(string categoryIdentifier)
        {
            var pattern = _categoryPatternTable.AsEnumerable()
                .OrderBy(row => row.Field<string>("CategoryIdentifier"))
                .Where(row => row.Field<string>("CategoryIdentifier") == categoryIdentifier)
                .Select(row => new AssetIDPattern(
                        row.GetPropertyValue<string>("CategoryIdentifier"),
                        row.GetPropertyValue<string>("CategoryTableName"),
                        row.GetPropertyValue<string>("Prefix"),
                        row.GetPropertyValue<int>("IDLength"),
                        row.GetPropertyValue<char>("PaddingChar"),
                        row.GetPropertyValue<bool>("IsOnFlag")
                        )).FirstOrDefault();
            return pattern;
        }

        public void SaveChanges(AssetIDPattern[] patterns)
        {
            // A null or empty array returns at once, and nothing is written.
            if (patterns == null || patterns.Count() == 0) return;

            foreach (var p in patterns)
            {
                // One invalid pattern stops the whole batch before any row is touched, so a call
                // never saves only part of its array.
                if (!p.IsValid) return;
            }

            MyData.Data.MDDataTableHelper helper = new MyData.Data.MDDataTableHelper(_categoryPatternTable, _databaseService);
            if (helper.DataTable != null)
            {
                using (var _ = helper.DataTable)
                {
                    // The view is sorted on CategoryIdentifier so Find can search it by key; only
                    // current rows are included, so deleted rows are never matched.
                    using (var filter = new DataView(_categoryPatternTable, null, "CategoryIdentifier", DataViewRowState.CurrentRows))
                    {
                        foreach (var pattern in patterns)
                        {
                            // The index from the view is mapped back to the row's position in the
                            // table before it is used on helper.DataTable.Rows.
                            int view_index = filter.Find(pattern.CategoryIdentifier);
                            // For example, if the view's sort puts a row at index 1 while the
                            // table holds it at index 3, Find gives 1 and IndexOf turns that into
                            // 3.
                            int row_index = view_index == -1 ? -1 : _categoryPatternTable.Rows.IndexOf(filter[view_index].Row);
                            if (row_index == -1)
                            {
                                // A new row gets all six fields from the pattern.
                                DataRow row = helper.DataTable.NewRow();
                                row["CategoryIdentifier"] = pattern.CategoryIdentifier;
                                row["CategoryTableName"] = pattern.CategoryTableName;
                                row["Prefix"] = pattern.Prefix;
                                row["IDLength"] = pattern.IDLength;
                                row["PaddingChar"] = pattern.PaddingChar;
                                row["IsOnFlag"] = pattern.IsOnFlag;

                                helper.DataTable.Rows.Add(row);
                            }
                            else
                            {
                                // An existing row keeps its CategoryTableName; only these four
                                // fields change.
                                helper.DataTable.Rows[row_index]["Prefix"] = pattern.Prefix;
                                helper.DataTable.Rows[row_index]["IDLength"] = pattern.IDLength;
                                helper.DataTable.Rows[row_index]["PaddingChar"] = pattern.PaddingChar;
                                helper.DataTable.Rows[row_index]["IsOnFlag"] = pattern.IsOnFlag;
                            }
                        }
                    }

                    // This runs once, after every pattern has been applied, so all the added and
                    // edited rows are written together.
                    helper.UpdateDataTable(null, true);
                }
            }
        }

        public void Load()
        {
            // This fills the same table object that the query methods read.
            CysalixDataTableHelper helper = new CysalixDataTableHelper(_categoryPatternTable, _databaseService);
            helper.FillDataTable(null, null);
        }

        public Dictionary<string, bool> GetAllCategoryFlags()
        {
            var dict = new Dictionary<string, bool>();

            // ToDictionary throws ArgumentException if two rows share a CategoryIdentifier.
            dict = _categoryPatternTable.AsEnumerable().OrderBy(row => row.Field<string>("CategoryIdentifier"))
                .Select(row => new KeyValuePair<string, bool>(row.GetPropertyValue<string>("CategoryIdentifier"), row.GetPropertyValue<bool>("IsOnFlag")))
                .ToDictionary(k => k.Key, k => k.Value);

            return dict;
        }

        public bool IDFlagIsOn(string categoryIdentifier)
        {
            var dict = new Dictionary<string, bool>();

            dict = _categoryPatternTable.AsEnumerable()
                .OrderBy(row => row.GetPropertyValue<string>("CategoryIdentifier"))
                .Where(row => row.GetPropertyValue<string>("CategoryIdentifier") == categoryIdentifier)
                .Select(row => new KeyValuePair<string, bool>(row.GetPropertyValue<string>("CategoryIdentifier"), row.GetPropertyValue<bool>("IsOnFlag")))
                .ToDictionary(k => k.Key, k => k.Value);

            // An unknown identifier gives false rather than an error; repeated matching rows make
            // ToDictionary throw.
            return dict.ContainsKey(categoryIdentifier) && dict[categoryIdentifier];
        }
    }
}
