/*
 * Builds data-dictionary tables that describe asset category metadata and writes them to an Excel
 * workbook. LoadUIDialog shows a modal view that is handed this presenter.
 * ProcessAllAssetCategories turns an ExportDataDictionaryOptions into an ordered list of
 * DataTables: an optional "Asset Index" table, then one table per category, then one table per MD
 * list. In each table the columns are the ticked option keys, and a switch on those same strings
 * fills each row. ExportToExcelFile writes a DataSet to ExportFileName, and DeleteExistingFile and
 * HasValidFileName read the same property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.IO;
using MyData.Components.AssetRegister.Data.Metadata;

using Cysalix.ExcelToolkit;
using Cysalix.Plugin;

using MyData.Components.Component;
using MyData.Components.Services;

using MyData.Metadata;

using log4net;


namespace MyData.Components.ExportDataDictionary
{
    [RegisterKey("Debug.ServiceTools", "Enable service menu for debugging", false, true)]
    public class ExportDataDictionaryPresenter : IExportDataDictionaryPresenter
    {
        /// <summary>
        /// One static logger is shared by every instance; the export and delete paths write their
        /// progress and error messages to it.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(ExportDataDictionaryPresenter));

        /// <summary>
        /// Both services are assigned once in the constructor and exposed through the read-only
        /// properties below.
        /// </summary>
        private readonly IAssetRegisterService _assetRegisterService;
        private readonly IMessageService _messageService;
        
        /// <summary>
        /// Backing stores for the two default-field properties. Null means "not built yet", so the
        /// next get fills in the built-in defaults.
        /// </summary>
        private Dictionary<string, bool> _defaultFields;
        private Dictionary<string, bool> _assetIndexdefaultFields;


        public ExportDataDictionaryPresenter(IAssetRegisterService assetRegisterService, IMessageService messageService)
        {
            _messageService = messageService;
            _assetRegisterService = assetRegisterService;
        }


        #region public members

        /// <summary>
        /// Read at call time by ExportToExcelFile, DeleteExistingFile and HasValidFileName; a null
        /// or empty value makes the first two do nothing and the third return false.
        /// </summary>
        public string ExportFileName { get; set; }
        
        public IAssetRegisterService AssetRegisterService
        { get { return _assetRegisterService; } }

        public IMessageService MessageService
        { get { return _messageService; } }

        /// <summary>
        /// Set a dictionary of fields that should be part of export - It also sets indivitual fields to be included
        /// </summary>
        public Dictionary<string, bool> DefaultFields
        {
            // Built lazily on first read and then reused, so changes made by a caller to the
            // returned dictionary persist. The keys are exactly the column names
            // UpdateDataRowValues switches on. The bool follows the convention used by
            // ProcessAllAssetCategories, where only true entries become columns.
            get
            {
                if (_defaultFields == null)
                {
                    _defaultFields = new Dictionary<string, bool>();
                    _defaultFields.Add("Field Name", false);
                    _defaultFields.Add("Field Type", false);
                    _defaultFields.Add("Field Length", false);
                    _defaultFields.Add("Description", true);
                    _defaultFields.Add("Help String", true);
                    _defaultFields.Add("Is Calculated", true);
                    _defaultFields.Add("Dependent Fields", false);
                    _defaultFields.Add("Field Source", false);
                }
                return _defaultFields;
            }
            // Assigning null does not leave the property empty: the next get rebuilds the eight
            // built-in entries.
            set
            {
                _defaultFields = value;
            }
        }

        /// <summary>
        /// Set a dictionary of fields that should be part of export - It also sets indivitual Asset Index fields to be included for export
        /// </summary>
        public Dictionary<string, bool> AssetIndexDefaultFields
        {
            // Lazily built like DefaultFields, with 13 keys that match the cases in
            // ProcessAssetIndex. Of these, Asset Category Name, Module, Help String and Field
            // Count start as true.
            get
            {
                if (_assetIndexdefaultFields == null)
                {
                    _assetIndexdefaultFields = new Dictionary<string, bool>();
                    _assetIndexdefaultFields.Add("Asset Category Name", true);
                    _assetIndexdefaultFields.Add("Table Name", false);
                    _assetIndexdefaultFields.Add("Module", true);
                    _assetIndexdefaultFields.Add("Parent Category", false);
                    _assetIndexdefaultFields.Add("Help String", true);
                    _assetIndexdefaultFields.Add("ASPEC Mapping", false);
                    _assetIndexdefaultFields.Add("ADAC Mapping", false);
                    _assetIndexdefaultFields.Add("Valuation Type(s)", false);
                    _assetIndexdefaultFields.Add("Category Type", false);
                    _assetIndexdefaultFields.Add("List Name", false);
                    _assetIndexdefaultFields.Add("List Table Name", false);
                    _assetIndexdefaultFields.Add("List Help String", false);
                    _assetIndexdefaultFields.Add("Field Count", true);
                }
                return _assetIndexdefaultFields;
            }
            set
            {
                _assetIndexdefaultFields = value;
            }
        }

        /// <summary>
        /// Shows the view modally, owned by parentForm, and disposes it when the dialog closes; the
        /// call blocks until then.
        /// </summary>
        public void LoadUIDialog(IWin32Window parentForm)
        {
            using (var exportDataDictionaryForm = new ExportDataDictionaryView(this, parentForm))
            {
                exportDataDictionaryForm.ShowDialog(parentForm);
            }
        }

        /// <summary>
        /// Process All Asset Categories - Specified in the ExportDataDictionaryOptions
        ///     => Selected asset categories to export
        ///     => Selected fields to export (asset category table)
        ///         
        /// </summary>
        /// <param name="exportOptions"></param>
        /// <returns></returns>
        public List<DataTable> ProcessAllAssetCategories(ExportDataDictionaryOptions exportOptions)
        {
            // Materialised once so the category sequence is not enumerated again for every count
            // check and every processing step.
            var assetCategories = exportOptions.AssetCategories.ToList();
            // Keeps only ticked keys, in dictionary enumeration order; that order becomes the
            // column order of every category and MD list table.
            var fieldsToExport = exportOptions.FieldsToExport.Where(fieldItem => fieldItem.Value).Select(fieldItem => fieldItem.Key).ToList();

            // if there are no asset categories or no columns to process - no point in doing anything
            if (assetCategories.Count <= 0 || fieldsToExport.Count <= 0)
            {
                // Callers must handle null. This check runs before the asset index is considered,
                // so at least one category field must be ticked even when only the index is
                // wanted.
                return null;
            }

            // Ticked asset index columns. These are filtered separately because the index table
            // has its own column set.
            var fieldsToExportAssetIndex = exportOptions.AssetIndexFieldsToExport.Where(fieldItem => fieldItem.Value).Select(fieldItem => fieldItem.Key).ToList();

            // A second null return: with the asset index requested but no asset index field
            // ticked, nothing is produced.
            if (assetCategories.Count <= 0 || (exportOptions.IncludeAssetIndex && fieldsToExportAssetIndex.Count <= 0))
            {
                return null;
            }

            var allAssetCategoryDataTables = new List<DataTable>();
            
            // 1) asset category asset index
            DataTable assetIndexDataTable = null;
            // Built first so that, when present, the index is always the first table in the
            // result.
            if (exportOptions.IncludeAssetIndex)
            {
                assetIndexDataTable = this.ProcessAssetIndex(assetCategories, fieldsToExportAssetIndex, exportOptions.IncludeMdListData);
            }

            if (assetIndexDataTable != null)
            {
                allAssetCategoryDataTables.Add(assetIndexDataTable);
            }

            // Category and MD list tables are produced only together: with IncludeAssetCategories
            // false, IncludeMdListData affects only the extra list rows in the asset index.
            if (exportOptions.IncludeAssetCategories)
            {
                // 2) asset category tables
                var assetCategoryDataTables = ProcessAssetCategories(assetCategories, fieldsToExport, exportOptions.IncludeInternalFields).ToList();

                // ProcessAssetCategories returns null only for no categories, which the earlier
                // checks already rule out, so ToList above does not see null here.
                if (assetCategoryDataTables.Count > 0)
                {
                    allAssetCategoryDataTables.AddRange(assetCategoryDataTables);
                }

                // 3) asset category - md list tables
                if (exportOptions.IncludeMdListData)
                {
                    foreach (var assetCategory in assetCategories)
                    {
                        // Each category yields its own MD list tables. These use the same category
                        // field columns and the same internal-field flag as the category tables.
                        var mdListDataTables = ProcessMdListMetaData(assetCategory, fieldsToExport, exportOptions.IncludeInternalFields).ToList();
                        if (mdListDataTables.Count > 0)
                        {
                            // The query is lazy, so the name check runs for each table just before
                            // it is added. This also drops duplicates within the same batch. For
                            // example, two lists whose truncated names are equal keep only the
                            // first. It likewise drops a list table that has the same name as a
                            // category table already added.
                            var distinctTables = from x in mdListDataTables
                                                 where allAssetCategoryDataTables.FirstOrDefault(i => i.TableName == x.TableName) == null
                                                 select x;

                            foreach (var dataTable in distinctTables)
                            {
                                allAssetCategoryDataTables.Add(dataTable);
                            }
                        }
                    }
                }
            }

            // Null rather than an empty list: the caller sees the same result for "nothing
            // selected" and "nothing produced".
            if (allAssetCategoryDataTables.Count <= 0)
            {
                return null;
            }

            return allAssetCategoryDataTables;
        }

        /// <summary>
        /// With no file name, nothing is written and no error is raised. Any exception from the
        /// workbook writer is logged and swallowed, so the caller gets no signal that the export
        /// failed.
        /// </summary>
        public void ExportToExcelFile(DataSet savedData)
        {
            try
            {
                if (!string.IsNullOrEmpty(ExportFileName))
                {
                    _log.Info(string.Format("Exporting all Asset dictionaries...... to selected location {0}", ExportFileName));

                    // The workbook content comes entirely from savedData; this method does not
                    // call ProcessAllAssetCategories itself.
                    ExcelDataSetWriter.CreateWorkbook(savedData, ExportFileName);   
                }
            }
            catch(Exception ex)
            {
                // The stack trace is not logged, only the exception message on the next line.
                _log.Error("Error occurred while exporting.....");
                _log.Error(ex.Message);
            }
        }

        /// <summary>
        /// Exceptions from File.Delete, for example a file locked by another program, are not
        /// caught here and reach the caller.
        /// </summary>
        public void DeleteExistingFile()
        {
            if (!string.IsNullOrEmpty(ExportFileName))
                if (File.Exists(ExportFileName))
                {
                    _log.Info("Deleting existing file......");
                    File.Delete(ExportFileName);    
                }
        }

        /// <summary>
        /// Only checks for a non-empty string; it does not check that the path or folder exists.
        /// </summary>
        public bool HasValidFileName()
        {
            return !string.IsNullOrEmpty(ExportFileName);
        }
        #endregion

        #region private memebers

        // Write the Header row
        private void WriteHeaderColumnNames(ref DataTable dataTable, IEnumerable<string> fieldsToExport)
        {
            // A null or empty list falls back to the eight category field names, in the same order
            // as DefaultFields.
            if (fieldsToExport == null || fieldsToExport.Count() <= 0)
            {
                fieldsToExport = new string[]{ "Field Name", "Field Type", "Field Length", "Description", "Help String", "Is Calculated", "Dependent Fields", "Field Source" };
            }

            foreach (var field in fieldsToExport)
            {
                // Add(string) creates string-typed columns, so values such as the integer field
                // counts are stored as text. A repeated name would throw, but dictionary keys are
                // unique.
                dataTable.Columns.Add(field);
            }
        }
        
        // Process all the dependent fields (recursive)
        private string GetDependentFields(IMetadata currentDataMetadata, IFieldItem individualFieldItem)
        {            
            // FieldItemHelper supplies the dependent field items; only their RefName values are
            // kept.
            var dependentFields = FieldItemHelper.GetAllDependentFields(currentDataMetadata, individualFieldItem).Select(item => item.RefName).ToArray();

            // For example, ["A","B"] gives "A,B". The trailing-comma trim below fires only when
            // the last name is itself empty: ["A",""] gives "A,", and Substring(0, 2 - 1) returns
            // "A".
            string dependentFieldsValue = string.Join(",", dependentFields);

            // remove the last comma (,)
            if (dependentFieldsValue.EndsWith(","))
                dependentFieldsValue = dependentFieldsValue.Substring(0, dependentFieldsValue.Trim().Length - 1);

            return dependentFieldsValue;
        }

        /// <summary>
        /// Produces one row per category. When includeMDList is set, each category row is followed
        /// by one row per MD list, so list rows sit directly under their category. Returns null for
        /// a null or empty category set.
        /// </summary>
        private DataTable ProcessAssetIndex(IEnumerable<IAssetCategoryMetadata> assetCategories, IEnumerable<string> fieldsToExport, bool includeMDList)
        {
            if (assetCategories == null || !assetCategories.Any())
            {
                return null;
            }

            // This literal name is what the dedupe step in ProcessAllAssetCategories compares
            // against, so no list table called "Asset Index" can be added after it.
            var assetIndexDataTable = new DataTable("Asset Index");
                       
            // add the header columns            
            WriteHeaderColumnNames(ref assetIndexDataTable, fieldsToExport);

            foreach (var assetCategory in assetCategories)
            {
                var row = assetIndexDataTable.NewRow();
                // Every case below writes only columns taken from this same list, so each indexed
                // column was created by WriteHeaderColumnNames. Unrecognised keys still get a
                // column but stay DBNull.
                var columns = fieldsToExport as IList<string> ?? fieldsToExport.ToList();                
                foreach (var field in columns.Where(field => !string.IsNullOrEmpty(field)))
                {
                    switch (field)
                    {
                        case "Module":
                            row["Module"] = assetCategory.UIMetadata.CategoryModules;
                            break;
                        case "Table Name":
                            row["Table Name"] = assetCategory.Identifier;
                            break;
                        case "Asset Category Name":
                            row["Asset Category Name"] = assetCategory.UIMetadata.DisplayName;
                            break;
                        case "Help String":
                            row["Help String"] = assetCategory.UIMetadata.CategoryHelpString;
                            break;
                        case "Parent Category":
                            row["Parent Category"] = assetCategory.UIMetadata.CategoryParent;
                            break;
                        case "ASPEC Mapping":
                            row["ASPEC Mapping"] = assetCategory.UIMetadata.ASPECMapping;
                            break;
                        case "ADAC Mapping":
                            row["ADAC Mapping"] = assetCategory.UIMetadata.ADACMapping;
                            break;
                        case "Valuation Type(s)":
                            row["Valuation Type(s)"] = assetCategory.UIMetadata.ValuationType;
                            break;
                        case "Category Type":
                            row["Category Type"] = assetCategory.UIMetadata.CategoryType;
                            break;
                         case "List Table Name":
                            // Category rows label their own list entry with a leading space and
                            // "Assets:", for example " Assets: Roads". When MD lists are not
                            // included, these cells are empty strings.
                            row["List Table Name"] = includeMDList ? string.Format(" Assets: {0}", assetCategory.Identifier) : "";
                            break;
                        case "List Name":
                            row["List Name"] = includeMDList ? string.Format(" Assets: {0}", assetCategory.UIMetadata.DisplayName) : "";
                            break;
                        case "List Help String":
                            row["List Help String"] = "";
                            break;
                        case "Field Count":
                            // Counts the category's own fields. The MD list rows below count the
                            // list's fields instead.
                            row["Field Count"] = assetCategory.DataMetadata.Fields.Count();
                            break;
                        default:
                            break;
                    }
                }
                assetIndexDataTable.Rows.Add(row);

                // List rows repeat Module, Table Name and Asset Category Name so each row still
                // identifies its category. The category-level columns are blanked, and the list
                // columns come from the MD list.
                if (includeMDList)
                {
                    var mdListMetaData = assetCategory.GetAllMDListMetaData();
                    foreach (var mdList in mdListMetaData)
                    {
                        row = assetIndexDataTable.NewRow();
                        foreach (var field in columns.Where(field => !string.IsNullOrEmpty(field)))
                        {
                            switch (field)
                            {
                                case "Module":
                                    row["Module"] = assetCategory.UIMetadata.CategoryModules;
                                    break;
                                case "Table Name":
                                    row["Table Name"] = assetCategory.Identifier;
                                    break;
                                case "Asset Category Name":
                                    row["Asset Category Name"] = assetCategory.UIMetadata.DisplayName;
                                    break;
                                case "Help String":
                                    // Blank rather than DBNull, so these cells export as empty
                                    // strings like the list columns of category rows.
                                    row["Help String"] = "";
                                    break;
                                case "Parent Category":
                                    row["Parent Category"] = "";
                                    break;
                                case "ASPEC Mapping":
                                    row["ASPEC Mapping"] = "";
                                    break;
                                case "ADAC Mapping":
                                    row["ADAC Mapping"] = "";
                                    break;
                                case "Valuation Type(s)":
                                    row["Valuation Type(s)"] = "";
                                    break;
                                case "Category Type":
                                    row["Category Type"] = "";
                                    break;
                                case "List Table Name":
                                    // Uses the list's own identifier here, whereas the category
                                    // row above shows the prefixed category identifier.
                                    row["List Table Name"] = mdList.Identifier;
                                    break;
                                case "List Name":
                                    row["List Name"] = mdList.UIMetadata.DisplayName;
                                    break;
                                case "List Help String":
                                    row["List Help String"] = mdList.UIMetadata.CategoryHelpString;
                                    break;
                                case "Field Count":
                                    // For example, a category with 40 fields and one list with 5
                                    // fields gives Field Count 40 on the category row and 5 on the
                                    // list row.
                                    row["Field Count"] = mdList.DataMetadata.Fields.Count();
                                    break;
                                default:
                                    break;
                            }
                        }
                        assetIndexDataTable.Rows.Add(row);
                    }
                }
            }
            return assetIndexDataTable;
        }
        
        /// <summary>
        /// Makes one table per category, with one row per field that passes the filter. Returns
        /// null for a null or empty category set.
        /// </summary>
        private IEnumerable<DataTable> ProcessAssetCategories(IEnumerable<IAssetCategoryMetadata> assetCategories, IEnumerable<string> fieldsToExport, bool includeInternalFields)
        {
            if (assetCategories == null || !assetCategories.Any())
            {
                return null;
            }

            var dataTables = new List<DataTable>();

            foreach (var assetCategory in assetCategories)
            {
                // the data table name - limited to 35 characters
                var tableName = assetCategory.UIMetadata.DisplayName.Length > 35 ? assetCategory.UIMetadata.DisplayName.Substring(0, 35) + ".." : assetCategory.UIMetadata.DisplayName;

                // Names longer than 35 characters are cut to 35 and given "..", so a 40-character
                // name becomes a 37-character table name. Two long names that share their first 35
                // characters end up with the same table name.
                var datatable = new DataTable(tableName);

                // get the data metadata
                var dataMetadata = assetCategory.DataMetadata;

                // get all the individual fields
                var fieldItems = dataMetadata.Fields;

                // When Fields is null, the table is still added, with no columns and no rows.
                if (fieldItems != null)
                {
                    // add the header columns            
                    WriteHeaderColumnNames(ref datatable, fieldsToExport);

                    foreach (var individualFieldItem in fieldItems)
                    {
                        if (individualFieldItem.RefName.Equals("uniqueID") || !includeInternalFields || !individualFieldItem.IsInternal)
                        {
                            var dataRow = datatable.NewRow();
                            // The column list is copied for every row; UpdateDataRowValues then
                            // uses that copy as its IList.
                            UpdateDataRowValues(assetCategory, individualFieldItem, fieldsToExport.ToList(), dataRow);
                            datatable.Rows.Add(dataRow);
                        }
                    }
                }

                dataTables.Add(datatable);
            }

            return dataTables;
        }

        /// <summary>
        /// Makes one table per MD list of the given category, with the same column and row rules as
        /// the category tables. Returns an empty list, never null, when the category has no lists.
        /// </summary>
        private IEnumerable<DataTable> ProcessMdListMetaData(IAssetCategoryMetadata assetCategoryMetaData, IEnumerable<string> fieldsToExport, bool includeInternalFields)
        {
            var dataTables = new List<DataTable>();

            var mdListMetaDataCollection = assetCategoryMetaData.GetAllMDListMetaData();

            foreach (var mdListMetaData in mdListMetaDataCollection)
            {
                // get the data metadata
                var dataMetaData = mdListMetaData.DataMetadata;

                // get all the individual fields
                var fieldItems = dataMetaData.Fields;

                // Unlike ProcessAssetCategories, a list whose Fields is null produces no table at
                // all.
                if (fieldItems != null)
                {
                    // the data table name - limited to 35 characters
                    var tableName = mdListMetaData.UIMetadata.DisplayName.Length > 35 ? mdListMetaData.UIMetadata.DisplayName.Substring(0, 35) + ".." : mdListMetaData.UIMetadata.DisplayName;

                    // Same 35-character truncation as the category tables. The caller removes any
                    // resulting name clashes.
                    var datatable = new DataTable(tableName);

                    // add the header columns
                    WriteHeaderColumnNames(ref datatable, fieldsToExport);

                    foreach (var individualFieldItem in fieldItems)
                    {
                        if (individualFieldItem.RefName.Equals("uniqueID") || !includeInternalFields || !individualFieldItem.IsInternal)
                        {
                            var dataRow = datatable.NewRow();
                            UpdateDataRowValues(assetCategoryMetaData, individualFieldItem, fieldsToExport.ToList(), dataRow);

                            datatable.Rows.Add(dataRow);
                        }
                    }
                    dataTables.Add(datatable);
                }
            }

            return dataTables;
        }

        // populate data row with field data
        private void UpdateDataRowValues(IAssetCategoryMetadata assetCategoryMetadata,  IFieldItem individualFieldItem, IEnumerable<string> fieldsToExport, DataRow rowToProcess)
        {
            // Only a non-IList sequence is copied; a list passed in is used as it is.
            var columns = fieldsToExport as IList<string> ?? fieldsToExport.ToList();

            // An empty column list, a null field or a null row leaves the row untouched. The
            // caller still adds such a row.
            if (!columns.Any() || individualFieldItem == null || rowToProcess == null)
            {
                return;
            }

            foreach (var field in columns.Where(field => !string.IsNullOrEmpty(field)))
            {
                switch (field)
                {
                    case "Field Name":
                        rowToProcess["Field Name"] = individualFieldItem.RefName;
                        break;
                    case "Field Type":
                        // Both sides use FieldType.ToString(), so an empty result is replaced by
                        // string.Empty.
                        rowToProcess["Field Type"] = string.IsNullOrEmpty(individualFieldItem.FieldType.ToString()) ? string.Empty : individualFieldItem.FieldType.ToString();
                        break;
                    case "Field Length":
                        rowToProcess["Field Length"] = individualFieldItem.FieldSize.ToString();
                        break;
                    case "Description":
                        // Trimmed text; a null description becomes an empty string, never DBNull.
                        rowToProcess["Description"] = individualFieldItem.Description == null ? string.Empty : individualFieldItem.Description.Trim();
                        break;
                    case "Help String":
                        // assumes that the column has been created           
                        rowToProcess["Help String"] = string.IsNullOrEmpty(individualFieldItem.HelpString) ? string.Empty : individualFieldItem.HelpString.Trim();
                        break;
                    case "Is Calculated":
                        // is the field calculated
                        rowToProcess["Is Calculated"] = assetCategoryMetadata.DataMetadata.GetCalculation(individualFieldItem.RefName) == null ? "NO" : "YES";
                        break;
                    case "Dependent Fields":
                        // get the dependent fields
                        rowToProcess["Dependent Fields"] = GetDependentFields(assetCategoryMetadata, individualFieldItem);
                        break;
                    case "Field Source":
                        rowToProcess["Field Source"] = string.IsNullOrEmpty(individualFieldItem.FieldSource) ? string.Empty : individualFieldItem.FieldSource.Trim();
                        break;                    
                    // Asset-index-only keys reaching this switch leave their column DBNull.
                    default:
                        break;
                }
            }
        }
        #endregion        

        /// <summary>
        /// Holds the user's export choices for one ProcessAllAssetCategories call. The two
        /// dictionaries map a column name to whether it is ticked.
        /// </summary>
        public class ExportDataDictionaryOptions
        {
            /// <summary>
            /// Stores the arguments as given, without copying or null checks. Null collections fail
            /// only later, when ProcessAllAssetCategories enumerates them.
            /// </summary>
            public ExportDataDictionaryOptions(IEnumerable<IAssetCategoryMetadata> selectedAssetCategories, Dictionary<string, bool> selectedFields, Dictionary<string, bool> selectedAssetIndexFields, bool includeInternalFields, bool includeMdListData, bool includeAssetIndex, bool includeAssetCategories)
            {
                AssetCategories = selectedAssetCategories;
                FieldsToExport = selectedFields;
                AssetIndexFieldsToExport = selectedAssetIndexFields;
                IncludeInternalFields = includeInternalFields;
                IncludeMdListData = includeMdListData;
                IncludeAssetIndex = includeAssetIndex;
                IncludeAssetCategories = includeAssetCategories;
            }

            /// <summary>
            /// Enumerated once into a list by ProcessAllAssetCategories, so a lazy sequence is
            /// evaluated a single time per export.
            /// </summary>
            public IEnumerable<IAssetCategoryMetadata> AssetCategories { get; set; }

            /// <summary>
            /// Only keys with a true value become columns, in dictionary enumeration order.
            /// </summary>
            public Dictionary<string, bool> FieldsToExport { get; set; }

            public Dictionary<string, bool> AssetIndexFieldsToExport { get; set; }

            public bool IncludeInternalFields { get; set; }

            public bool IncludeMdListData { get; set; }

            /// <summary>
            /// When true, ProcessAllAssetCategories returns null unless at least one asset index
            /// field is ticked.
            /// </summary>
            public bool IncludeAssetIndex { get; set; }

            public bool IncludeAssetCategories { get; set; }
        }
    }
}
