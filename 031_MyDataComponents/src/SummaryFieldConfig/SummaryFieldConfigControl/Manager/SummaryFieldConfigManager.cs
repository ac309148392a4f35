/*
 * Keeps one category's summary field configurations in an in-memory DataTable, which is built by
 * CreateEmptyDataTable and then filled, read and written through an MDDataTableHelper.
 * LoadSummaryFieldConfigurations must run first, because it creates the helper that every other
 * method and Dispose dereference. Reads turn table rows into configuration objects. Saves copy
 * objects back into rows by their FieldUniqueID key and then call UpdateDataTable, while creating
 * or removing an entry only changes the table. The category given to the constructor is the
 * fallback filter for loading and the only filter for GetSummaryFieldConfiguration.
 */
using System;
using System.Linq;
using Cysalix.Data;
using Cysalix.Data.Database;
using System.Data;
using MyData.Data;
using MyData.Components.SummaryFieldConfig.SummaryFieldConfigControl.Model;

namespace MyData.Components.SummaryFieldConfig.SummaryFieldConfigControl.Manager
{
    public class SummaryFieldConfigManager : ISummaryFieldConfigManager, IDisposable
    {
        #region Fields

        private readonly IDatabaseService _databaseService;
        /// <summary>
        /// Null until LoadSummaryFieldConfigurations runs, and replaced by a new helper on each
        /// load.
        /// </summary>
        private MDDataTableHelper helper;

        /// <summary>
        /// Fixed at construction and used for new entries, as the load fallback and as the read
        /// filter.
        /// </summary>
        private readonly string _categoryIdentifier;

        #endregion Fields

        #region Methods

        public SummaryFieldConfigManager(IDatabaseService databaseService, string categoryIdentifier)
        {
            _databaseService = databaseService;
            _categoryIdentifier = categoryIdentifier;
        }

        public void LoadSummaryFieldConfigurations(string categoryIdentifier)
        {
            // A null or empty argument falls back to the constructor's category.
            string category = string.IsNullOrEmpty(categoryIdentifier)
                                  ? _categoryIdentifier
                                  : categoryIdentifier;
            // Builds the filter text for the helper's fill, doubling single quotes so the value
            // stays inside one literal: O'Neil becomes (CategoryIdentifier = 'O''Neil').
            string wherepackage = string.Format("({0} = '{1}')", "CategoryIdentifier",
                                       category == null ? null : category.Replace("'", "''"));
            // The previous table is cleared before a new table with the same schema replaces it.
            if (helper != null && helper.DataTable != null)
            {
                helper.DataTable.Clear();
            }

            helper = new MDDataTableHelper(CreateEmptyDataTable(), _databaseService);
            helper.FillDataTable(new WherePackage(wherepackage), null);
        }

        public ISummaryFieldConfiguration CreateNewSummaryFieldConfiguration()
        {
            ISummaryFieldConfiguration result = null;
            if (!string.IsNullOrEmpty(_categoryIdentifier))
            {
                result = new SummaryFieldConfiguration(_categoryIdentifier, _databaseService);
                // The new entry is mirrored into an Added row. A later save finds this row by
                // FieldUniqueID and overwrites it instead of adding a second one.
                DataRow row = helper.DataTable.NewRow();
                row["FieldUniqueID"] = result.FieldUniqueID;
                row["CategoryIdentifier"] = result.CategoryIdentifier;
                row["FieldName"] = result.FieldName;
                row["FieldFunctionName"] = result.FieldFunctionName;
                row["FieldFormatString"] = result.FieldFormatString;
                helper.DataTable.Rows.Add(row);
            }
            else
            {
                // Thrown when the manager was constructed without a category.
                throw new ArgumentNullException("_categoryIdentifier", "Category can not be null.");
            }

            return result;
        }


        private DataTable CreateEmptyDataTable()
        {
            DataTable result = new DataTable("SummaryFieldConfig");
            DataColumn fieldguid = new DataColumn("FieldUniqueID", typeof(Guid));
            result.Columns.Add(fieldguid);
            result.Columns.Add(new DataColumn("CategoryIdentifier", typeof(string)));
            result.Columns.Add(new DataColumn("FieldName", typeof(string)));
            result.Columns.Add(new DataColumn("FieldFunctionName", typeof(string)));
            result.Columns.Add(new DataColumn("FieldFormatString", typeof(string)));
            // FieldUniqueID is the primary key, which is what Rows.Find in save and remove looks
            // up.
            result.PrimaryKey = new[] { result.Columns["FieldUniqueID"] };
            return result;
        }

        public ISummaryFieldConfiguration[] GetSummaryFieldConfiguration()
        {
            ISummaryFieldConfiguration[] result = null;

            // Returns null when no category was given at construction. Rows are filtered by the
            // constructor's category, not the one last loaded: a manager built for A but loaded
            // with B returns an empty array.
            if (helper.DataTable != null && !string.IsNullOrEmpty(_categoryIdentifier))
            {
                using (helper.DataTable)
                {
                    var query = from row in helper.DataTable.AsEnumerable()
                                where row.Field<string>("CategoryIdentifier") == _categoryIdentifier
                                select new SummaryFieldConfiguration(_categoryIdentifier, _databaseService)
                                    {
                                        FieldUniqueID = row.Field<Guid>("FieldUniqueID"),
                                        CategoryIdentifier = row.Field<string>("CategoryIdentifier"),
                                        FieldName = row.Field<string>("FieldName"),
                                        FieldFunctionName = row.Field<string>("FieldFunctionName"),
                                        FieldFormatString = row.Field<string>("FieldFormatString")
                                    };
                    // ToArray runs the deferred query here, before the using block ends.
                    result = query.ToArray();
                }
            }


            return result;
        }

        public SummaryFieldConfiguration[] GetAllSummaryFieldConfigurations()
        {
            SummaryFieldConfiguration[] result = null;

            if (helper.DataTable != null)
            {
                using (helper.DataTable)
                {
                    // Sorts by category and uses the constructor without a category, so
                    // CategoryIdentifier comes only from each row.
                    var query = from row in helper.DataTable.AsEnumerable()
                                orderby row.Field<string>("CategoryIdentifier")
                                select new SummaryFieldConfiguration(_databaseService)
                                    {
                                        FieldUniqueID = row.Field<Guid>("FieldUniqueID"),
                                        CategoryIdentifier = row.Field<string>("CategoryIdentifier"),
                                        FieldName = row.Field<string>("FieldName"),
                                        FieldFunctionName = row.Field<string>("FieldFunctionName"),
                                        FieldFormatString = row.Field<string>("FieldFormatString")
                                    };
                    result = query.ToArray();
                }
            }

            return result;
        }

        public bool SaveSummaryFieldConfiguration(ISummaryFieldConfiguration configuration)
        {
            // Wraps the single configuration in an array so it goes through the batch save.
            return SaveAllSummaryFieldConfigurations(new[] { configuration });
        }

        public bool SaveAllSummaryFieldConfigurations(ISummaryFieldConfiguration[] configurations)
        {
            if (helper.DataTable != null)
            {
                using (helper.DataTable)
                {
                    // Each element is cast to SummaryFieldConfiguration, so any other
                    // ISummaryFieldConfiguration implementation throws InvalidCastException here.
                    foreach (SummaryFieldConfiguration conf in configurations)
                    {
                        string strFieldGuid = conf.FieldUniqueID.ToString();
                        // Looks up the row by primary key using the GUID's string form; no match
                        // leads to an insert.
                        DataRow findRow = helper.DataTable.Rows.Find(strFieldGuid);
                        if (findRow == null)
                        {
                            DataRow row = helper.DataTable.NewRow();
                            row["FieldUniqueID"] = conf.FieldUniqueID;
                            row["CategoryIdentifier"] = conf.CategoryIdentifier;
                            row["FieldName"] = conf.FieldName;
                            row["FieldFunctionName"] = conf.FieldFunctionName;
                            row["FieldFormatString"] = conf.FieldFormatString;
                            helper.DataTable.Rows.Add(row);
                        }
                        else
                        {
                            var index = 0;
                            // An existing row is overwritten field by field, and FieldUniqueID is
                            // rewritten with the same key it was found by.
                            index = helper.DataTable.Rows.IndexOf(findRow);
                            helper.DataTable.Rows[index]["FieldUniqueID"] = conf.FieldUniqueID;
                            helper.DataTable.Rows[index]["CategoryIdentifier"] = conf.CategoryIdentifier;
                            helper.DataTable.Rows[index]["FieldName"] = conf.FieldName;
                            helper.DataTable.Rows[index]["FieldFunctionName"] = conf.FieldFunctionName;
                            helper.DataTable.Rows[index]["FieldFormatString"] = conf.FieldFormatString;
                        }
                    }

                    // A single UpdateDataTable call after the loop pushes all added and changed
                    // rows together.
                    helper.UpdateDataTable(null, true);
                }
            }

            // Returns true on every path, including when no table is loaded.
            return true;
        }

        public void RemoveSummaryFieldConfiguration(string strFieldGuid)
        {
            if (helper.DataTable != null && !string.IsNullOrEmpty(strFieldGuid))
            {
                using (helper.DataTable)
                {
                    // Delete marks a loaded row as Deleted, or drops a row added since the last
                    // acceptance; this method does not call UpdateDataTable itself.
                    var row = helper.DataTable.Rows.Find(strFieldGuid);
                    if (row != null)
                    {
                        row.Delete();
                    }
                }
            }
        }
        #endregion Methods

        #region IDisposable Members

        public void Dispose()
        {
            // Needs LoadSummaryFieldConfigurations to have run, since helper is null until then.
            helper.Dispose();
        }
        #endregion
    }
}
