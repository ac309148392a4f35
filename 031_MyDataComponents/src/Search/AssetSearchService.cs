/*
 * Runs asset searches for one asset category and returns the matching rows as a filtered DataView.
 * LoadSearchProfile first turns the profile's tab-to-fields mapping into column lists and flags
 * through GetAllRequiredColumns. Inside a valuation-period token it then either reads archived
 * rows or loads register rows, which are valued or calculated and may be joined to one MD-list.
 * The profile's filter is then combined with a hidden-row criterion and applied. SearchAsset is a
 * shorter path that loads every row of the category and applies only the given filter. The column
 * lists, flags and lazily created split and disposal managers live on the instance, and each
 * search resets and refills them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using Cysalix.Common.Util;
using Cysalix.Data.Database;
using DevExpress.Data.Filtering;
using log4net;
using MyData.Components.AssetDisposal;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Components.Component;
using MyData.Components.ValuationPeriod;
using MyData.Components.ValuationPeriod.Data;
using MyData.Components.Services;
using MyData.Data;
using MyData.Util;
using MyData.Metadata;
using IMetadata = MyData.Components.Component.IMetadata;

namespace MyData.Components.Search
{
    /// <summary>
    /// Stateful: the column lists and flags are filled by GetAllRequiredColumns and read by the
    /// column choosers and LoadAssetData, so a search must go through LoadSearchProfile. The split
    /// and disposal managers are loaded on first need in each search, for that search's category,
    /// and are reused within that search.
    /// </summary>
    public class AssetSearchService : IAssetSearchService
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(AssetSearchService));
        /// <summary>
        /// SQL condition "invisible = 0 OR invisible is null". LoadAssetData passes it to the fill
        /// when hidden assets are excluded, so hidden rows are never fetched.
        /// </summary>
        public static readonly WherePackage NotDisposedWhere = new WherePackage(string.Format("{0} = 0 OR {0} is null", "invisible"));

        /// <summary>
        /// Filled by GetAllRequiredColumns. Read by AssetColumnChooser to limit the fetch, and
        /// passed to EvaluateTo and ApplyAllCalculationsTo to limit the work done.
        /// </summary>
        private readonly List<string> _lstAssetRegisterColumnsSelected = new List<string>();
        /// <summary>
        /// Filled only on the non-archive path. It always ends with uniqueID, parentID and
        /// parentName once any MD-list field is selected, and MdListColumnChooser reads it.
        /// </summary>
        private readonly List<string> _lstMdListColumnsSelected = new List<string>();

        private readonly IAssetRegisterService _assetRegisterService;
        private readonly IDatabaseService _databaseService;

        /// <summary>
        /// Maps an MD-list identifier to its selected field names. It stays null until
        /// GetAllRequiredColumns takes the non-archive path, which is the only path that reaches
        /// LoadAssetData.
        /// </summary>
        private Dictionary<string, string[]> _lstMdListFieldsToSearchFor = null;
        private bool _containsCalculatedField;
        private bool _containsValuationField;
        private bool _isInvisibleAssetIncluded;

        private SplitMergeAssociationManager _assetAssociationManager;
        private AssetDisposalManager _assetDisposalManager;

        public AssetSearchService(IAssetRegisterService assetRegisterService, IDatabaseService objectFactory)
        {
            _databaseService = objectFactory;
            _assetRegisterService = assetRegisterService;
        }

        /// <summary>
        /// Joins the parsed filter string and the hidden-row criterion with AND, adding each part
        /// only when it is not null. With filter "x &gt; 1" and hidden assets excluded, the result
        /// is And(x &gt; 1, invisible = false or null). With neither part, the view's current
        /// RowFilter is left as it is.
        /// </summary>
        private void ApplyFilter(DataTable dt, String filterString, bool isInvisibleAssetIncluded)
        {
            GroupOperator gpOperator = new GroupOperator(GroupOperatorType.And);
            CriteriaOperator extraFilter = CriteriaOperator.Parse(filterString);

            if (!ReferenceEquals(extraFilter, null))
                gpOperator.Operands.Add(extraFilter);
            CriteriaOperator invisible = getInvisibleFitler(isInvisibleAssetIncluded);
            if (!ReferenceEquals(invisible, null))
                gpOperator.Operands.Add(invisible);

            if (gpOperator.Operands.Count > 0)
                ApplyFilter(dt, gpOperator);
        }

        /// <summary>
        /// Turns the criteria into a DataSet row-filter string through CriteriaToWhereClauseHelper.
        /// A null criterion leaves the view untouched.
        /// </summary>
        public void ApplyFilter(DataTable dt, CriteriaOperator co)
        {
            if (!ReferenceEquals(co, null))
                ApplyFilter(dt, CriteriaToWhereClauseHelper.GetDataSetWhere(co));
        }

        /// <summary>
        /// Replaces any earlier RowFilter on the view. A filter the DataView rejects is logged as a
        /// warning and rethrown, so the caller still gets the exception.
        /// </summary>
        public void ApplyFilter(DataTable dt, String filterString)
        {
            try
            {
                dt.DefaultView.RowFilter = filterString;
            }
            catch (Exception e)
            {
                logger.Warn(string.Format("Can not apply the filter {0}", filterString), e);
                throw;
            }
        }

        public DataView SearchAsset(string assetCategoryName, CriteriaOperator co)
        {
            return SearchAsset(assetCategoryName, CriteriaToWhereClauseHelper.GetDataSetWhere(co));
        }

        /// <summary>
        /// An unknown category gives an empty DataView instead of an error. Every row of the
        /// category is loaded with all columns and no hidden-row filtering, and only filterString
        /// narrows the view.
        /// </summary>
        public DataView SearchAsset(string assetCategoryName, String filterString)
        {
            IAssetCategoryMetadata assetCategory = _assetRegisterService.GetAssetCategoryByIdentifier(assetCategoryName);
            if (assetCategory == null)
                return new DataView();

            // The token is built for the valuation period at the current financial-year start. It
            // is disposed when the using block ends, after the view has been produced.
            ValuationPeriodDataSet.ValuationPeriodsRow valuationPeriodRow = ValuationPeriodManager.Instance.GetValuationPeriod(FinancialYearHelper.Instance.CurrentStartDate, null);
            using (IToken token = ValuationPeriodManager.Instance.CreateTokenWithData(valuationPeriodRow, new IAssetCategoryMetadata[] { assetCategory }, null))
            {
                DatabaseRepository repository = new DatabaseRepository(assetCategory.DataMetadata, _databaseService);
                DataTable dt = repository.GetAll(null);
                ApplyFilter(dt, filterString);
                return dt.DefaultView;
            }
        }

        /// <summary>
        /// The main search entry. GetAllRequiredColumns must run before any loading, because the
        /// column choosers and LoadAssetData read the lists and flags it fills.
        /// </summary>
        public DataView LoadSearchProfile(SearchProfile searchProfile)
        {
            IAssetCategoryMetadata category = _assetRegisterService.GetAssetCategoryByIdentifier(searchProfile.SelectedAssetCategoryName);
            bool isArchiveDataIncluded = searchProfile.IsArchinvedDataEnabled;

            // Also removes MD-list tabs from searchProfile.TabSelectedFieldsMappingList, so the
            // caller's profile is changed by the search.
            GetAllRequiredColumns(category, searchProfile, isArchiveDataIncluded);

            ValuationPeriodDataSet.ValuationPeriodsRow valuationPeriodRow = ValuationPeriodManager.Instance.GetValuationPeriod(FinancialYearHelper.Instance.CurrentStartDate, null);
            using (IToken token = ValuationPeriodManager.Instance.CreateTokenWithData(valuationPeriodRow, new IAssetCategoryMetadata[] { category }, null))
            {
                //load archived asset data from archived tables
                if (isArchiveDataIncluded)
                    return LoadArchivedAssetData(category, searchProfile);
                else //load data from asset register tables
                    return LoadAssetData(category, searchProfile);
            }            
        }

        private DataView LoadAssetData(IAssetCategoryMetadata assetCategory, SearchProfile searchProfile)
        {
            _isInvisibleAssetIncluded = searchProfile.IsInvisibleAssetIncluded;

            Dictionary<string, IMetadata> lstMdListMetaData = assetCategory.GetAllMDListMetaData().ToDictionary(m=>m.Identifier);
            DataTable dt = assetCategory.DataMetadata.ToDataTable();

            dt.ExtendedProperties["SuspendCalculations"] = true;
            
            // The helper fetches only the columns AssetColumnChooser accepts: the selected ones
            // plus the identity, timestamp and, when wanted, invisible columns.
            MDDataTableHelper helper = new MDDataTableHelper(dt, AssetColumnChooser, _databaseService);

            if (_isInvisibleAssetIncluded)
                helper.FillDataTable();
            else
                helper.FillDataTable(NotDisposedWhere);

            //valuate early to avoid sql statement to undertake the valuation evaluation
            DateTime asAtValuationDate = searchProfile.PostingDate.ToEndOfDay();
            DateTime fyStartDate = FinancialYearHelper.Instance.CurrentStartDate;

            // Valuation takes precedence over calculation. When both flags are set, only
            // EvaluateTo runs for a row.
            foreach (DataRow row in dt.Rows)
            {
                if (_containsValuationField)
                {
                    // Defaults to the end of the posting day. A hidden row that has a disposal
                    // record is valued at its disposal date instead.
                    var valuationDate = asAtValuationDate;
                    // Runs before EvaluateTo, so a split-created row already carries its splitDate
                    // when it is valued.
                    SetSplitDate(assetCategory, row);
                    //setting disposal date as valuation date for invisible assets
                    if (row.IsInvisible())
                    {
                        getDisposeManager(assetCategory);
                        //moved some logic from disposal datarowhelper to avoid dependency of components
                        DisposedAsset disposedAsset = _assetDisposalManager.GetDisposedAssetRecord(assetCategory.Identifier, row.GetUniqueID());
                        if (disposedAsset != null)
                            valuationDate = disposedAsset.DisposalDate;
                    }
                    
                    row.EvaluateTo(assetCategory, valuationDate, fyStartDate, _lstAssetRegisterColumnsSelected);
                }
                else if (_containsCalculatedField)
                {
                    assetCategory.DataMetadata.ApplyAllCalculationsTo(row, _lstAssetRegisterColumnsSelected);
                }
            }  

            IMetadata mdlistMetaData = null;
            //not support data from multiple mdLists, especially not both data from a mdlist and data from the asset register
            if (_lstMdListFieldsToSearchFor.Count > 0)
            {
                mdlistMetaData = lstMdListMetaData[(_lstMdListFieldsToSearchFor.Keys.FirstOrDefault())];
                if(_lstMdListFieldsToSearchFor.Keys.Count>1)
                    logger.WarnFormat("Search profile {0} - {1} has more than one md-list", searchProfile.SelectedAssetCategoryName, searchProfile.ProfileName);
            }

            if (mdlistMetaData != null)
            {
                DatabaseRepository repository = new DatabaseRepository(mdlistMetaData.DataMetadata, _databaseService);
                // Fetches the list rows whose parentName equals the category identifier, with
                // single quotes doubled and a null identifier treated as an empty string. Columns
                // come from MdListColumnChooser.
                DataTable dtMdList = repository.GetRows(new WherePackage(string.Format("{0} = '{1}'", "parentName", (assetCategory.Identifier ?? string.Empty).Replace("'", "''"))), MdListColumnChooser);

                DataTable dt1 = new DataTable();

                // Renames each MD-list column in place to "identifier.column", so for a list
                // "Parts" the column parentID becomes "Parts.parentID". dt1 takes the list columns
                // first and the asset columns after, which matches the order of the concatenated
                // ItemArray below.
                foreach (DataColumn c in dtMdList.Columns)
                {
                    string newName = string.Format("{0}.{1}", mdlistMetaData.Identifier, c.ColumnName);
                    DataColumn newColumn = dt1.Columns.Add(newName, c.DataType);
                    newColumn.Caption = c.Caption;
                    c.ColumnName = newName;
                }

                foreach (DataColumn c in dt.Columns)
                {
                    DataColumn newColumn = dt1.Columns.Add(c.ColumnName, c.DataType);
                    newColumn.Caption = c.Caption;
                }

                // Pairs each list row with the asset whose uniqueID equals its parentID. An asset
                // with three list rows appears three times, and an asset with no list rows is
                // dropped. dt1 supplies the schema for the new rows.
                var join = dtMdList.AsEnumerable().Join(dt.AsEnumerable(), a => a.Field<int>(string.Format("{0}.{1}", mdlistMetaData.Identifier, "parentID")), b => b.Field<int>("uniqueID"),
                            (a, b) =>
                            {
                                DataRow r = dt1.NewRow();
                                r.ItemArray = a.ItemArray.Concat(b.ItemArray).ToArray(); 
                                dt1.Rows.Add(r);
                                
                                return r;
                            });

                // No matches returns null rather than an empty view, so callers must handle null.
                if (!join.Any())
                    return null;

                // Copies the joined rows into a new table with dt1's columns. Filters on list
                // fields must therefore use the prefixed names.
                DataTable joinTable =  join.CopyToDataTable();

                ApplyFilter(joinTable, searchProfile.FilterString, _isInvisibleAssetIncluded);

                return joinTable.DefaultView;
            }
            else
            {
                ApplyFilter(dt, searchProfile.FilterString, _isInvisibleAssetIncluded);
                return dt.DefaultView;
            }
        }

        /// <summary>
        /// Created and loaded on first use in each search, with the category passed on that call.
        /// </summary>
        private void getDisposeManager(IAssetCategoryMetadata assetCategory)
        {
            if (_assetDisposalManager == null)
            {
                _assetDisposalManager = new AssetDisposalManager(_databaseService);
                _assetDisposalManager.LoadData(new string[] { assetCategory.Identifier });
            }
        }

        /// <summary>
        /// For a row created by a split, when the category has a splitDate field, splitDate is set
        /// to the disposal date of the split parent. For example, if row 42 was split from parent
        /// 17 and parent 17 was disposed on date D, row 42 gets splitDate D. Without a disposal
        /// record for the parent, the row is left unchanged.
        /// </summary>
        private void SetSplitDate(IAssetCategoryMetadata assetCategory, DataRow row)
        {
            if (_assetAssociationManager == null)
            {
                _assetAssociationManager = new SplitMergeAssociationManager(_databaseService);
                _assetAssociationManager.LoadAssetAssociationsForCategory(assetCategory.Identifier);
            }
            
            if (_assetAssociationManager.IsAddedDueToSplit(assetCategory.Identifier, row.GetUniqueID()) && assetCategory.DataMetadata.ContainsField("splitDate"))
            {
                getDisposeManager(assetCategory);
                int parentID = _assetAssociationManager.GetSplitParentID(assetCategory.Identifier, row.GetUniqueID());
                DisposedAsset disposedAsset = _assetDisposalManager.GetDisposedAssetRecord(assetCategory.Identifier, parentID);
                if (disposedAsset != null)
                {
                    DateTime splitDate = disposedAsset.DisposalDate;
                    row.SetPropertyValue("splitDate", splitDate);
                }
            }
        }

        /// <summary>
        /// Non-persistent columns are never fetched. uniqueID, assetID and _Timestamp are always
        /// fetched, and invisible only when hidden assets are included. KeyPhoto is never fetched,
        /// and any other column only when it is selected.
        /// </summary>
        public bool AssetColumnChooser(DataColumn column)
        {
            var isPersistentColumn = DataMetadata.IsPersistantColumn(column);
            if (!isPersistentColumn)
                return false;

            if (column.ColumnName == "uniqueID" || column.ColumnName == "assetID")
                return true;
            if (column.ColumnName == "_Timestamp")
                return true;
            if (column.ColumnName == "invisible" && _isInvisibleAssetIncluded)
                return true;
            //Temporarily removing KeyPhoto column to prevent out of memory exception.

            return column.ColumnName != "KeyPhoto" && _lstAssetRegisterColumnsSelected.Contains(column.ColumnName);
        }

        /// <summary>
        /// Has no persistence check. Apart from the fixed identity and timestamp columns, the fetch
        /// depends on the list built in GetAllRequiredColumns.
        /// </summary>
        public bool MdListColumnChooser(DataColumn column)
        {
            if (column.ColumnName == "uniqueID" || column.ColumnName == "_Timestamp" || column.ColumnName == "assetID")
                return true;

            return _lstMdListColumnsSelected.Contains(column.ColumnName);
        }

        /// <summary>
        /// Uses no column lists and no valuation. It returns archived rows between ArchinvedDateMin
        /// and ArchinvedDate, with hidden rows filtered according to the profile.
        /// </summary>
        private DataView LoadArchivedAssetData(IAssetCategoryMetadata assetCategory, SearchProfile searchProfile)
        {
            ArchiveHelper helper = new ArchiveHelper(assetCategory, _databaseService);
            DataTable dt = helper.GetArchives(searchProfile.ArchinvedDateMin, searchProfile.ArchinvedDate);
            ApplyFilter(dt, searchProfile.FilterString, searchProfile.IsInvisibleAssetIncluded);
            return dt.DefaultView;
        }

        /// <summary>
        /// Resets the state of the previous search, including both managers, so each search reloads
        /// them for its own category.
        /// </summary>
        private void GetAllRequiredColumns(IAssetCategoryMetadata assetCategory, SearchProfile searchProfile, bool isArchiveDataIncluded)
        {
            List<string> lstRequiredColumnNames = new List<string>();

            _lstAssetRegisterColumnsSelected.Clear();
            _lstMdListColumnsSelected.Clear();
            _containsCalculatedField = false;
            _containsValuationField = false;
            _assetAssociationManager = null;
            _assetDisposalManager = null;

            // The loops below iterate this copy while removing entries from the profile's own
            // list, which avoids changing a collection during its enumeration. ToDictionary throws
            // on a duplicate tab name.
            Dictionary<string, string[]> tabFieldsMapping = new Dictionary<string, string[]>(searchProfile.TabSelectedFieldsMappingList.Count);
            tabFieldsMapping = searchProfile.TabSelectedFieldsMappingList.ToDictionary(item => item.Key, item => item.Value);

            // Having a "Fair Value" tab turns on valuation no matter which fields it lists.
            if (tabFieldsMapping.ContainsKey("Fair Value"))
                _containsValuationField = true;
             //get all md lists in the asset catery
            IEnumerable<IMetadata> mdLists = assetCategory.GetAllMDListMetaData();

            // On the archive path, MD-list tabs are dropped from the profile without recording
            // their fields.
            if (isArchiveDataIncluded)
            {
                foreach (var tabFieldsPair in tabFieldsMapping)
                {
                    // mdLists is checked inside the loop, so a null list throws only when the
                    // mapping has at least one tab.
                    if (mdLists == null)
                        throw new Exception(string.Format("MDList meta data is null for Asset Category: {0}", assetCategory.UIMetadata.DisplayName));
                    
                    //judge whether the tab refers to a md list
                    var mdList = mdLists.FirstOrDefault(item => item.UIMetadata.DisplayName == tabFieldsPair.Key);
                    if (mdList != null)
                    {
                        var mdlistIdentifier = mdList.Identifier;
                        if (!string.IsNullOrEmpty(mdlistIdentifier) && assetCategory.ContainsMDList(mdlistIdentifier))
                        {
                            searchProfile.TabSelectedFieldsMappingList.Remove(tabFieldsPair.Key);
                        }
                    }
                }
            }
            else
            {
                //search profile only supports searching in one md-list
                _lstMdListFieldsToSearchFor = new Dictionary<string, string[]>();
                
                foreach (var tabFieldsPair in tabFieldsMapping)
                {
                    if (mdLists == null)
                        throw new Exception(string.Format("MDList meta data is null for Asset Category: {0}", assetCategory.UIMetadata.DisplayName));
                    
                    // Matched the same way as above. A matching tab's fields are recorded under
                    // the list identifier, and the tab is removed so that only asset-register tabs
                    // remain.
                    var md = mdLists.FirstOrDefault(item => item.UIMetadata.DisplayName == tabFieldsPair.Key);
                    if (md != null)
                    {
                        IMetadata mdListMetadata = null;
                        string mdlistIdentifier = md.Identifier;
                        if (!string.IsNullOrEmpty(mdlistIdentifier))
                            mdListMetadata = assetCategory.GetMDListMetadata(mdlistIdentifier);

                        if (mdListMetadata != null)
                        {
                            _lstMdListFieldsToSearchFor.Add(mdListMetadata.Identifier, tabFieldsPair.Value);
                            searchProfile.TabSelectedFieldsMappingList.Remove(tabFieldsPair.Key);
                        }
                    }
                }

                if (_lstMdListFieldsToSearchFor.Count > 0)
                {
                    foreach (var listPair in _lstMdListFieldsToSearchFor)
                    {
                        IMetadata mdListMetadata = assetCategory.GetMDListMetadata(listPair.Key);
                        if (mdListMetadata == null)
                            continue;

                        // Persistent fields are added directly. A computed field is replaced by
                        // the RefNames of its dependent fields, and the computed field itself is
                        // not added.
                        foreach (string columnNameInList in listPair.Value)
                        {
                            IFieldItem field = mdListMetadata.DataMetadata.GetFieldItem(columnNameInList);

                            if (field.IsPersistent)
                            {
                                if (!(_lstMdListColumnsSelected.Contains(columnNameInList)))
                                    _lstMdListColumnsSelected.Add(columnNameInList);
                            }
                            else
                            {
                                var dependencies =
                                FieldItemHelper.GetAllDependentFields(mdListMetadata, field).Select(item => item.RefName).ToList();

                                _lstMdListColumnsSelected.AddRange(
                                    dependencies.Where(columnToAddItem => !_lstMdListColumnsSelected.Contains(columnToAddItem)).ToList());
                            }
                        }

                        // These columns are needed downstream: the fetch filters on parentName and
                        // the join keys on parentID.
                        if (!_lstMdListColumnsSelected.Contains("uniqueID"))
                            _lstMdListColumnsSelected.Add("uniqueID");

                        if (!_lstMdListColumnsSelected.Contains("parentID"))
                            _lstMdListColumnsSelected.Add("parentID");

                        if (!_lstMdListColumnsSelected.Contains("parentName"))
                            _lstMdListColumnsSelected.Add("parentName");
                    }
                }
            }

            //Add Asset Register columns here
            foreach (KeyValuePair<string, string[]> pair in searchProfile.TabSelectedFieldsMappingList)
            {
                lstRequiredColumnNames.AddRange(pair.Value);
            }

            if (lstRequiredColumnNames.Count > 0)
            {
                foreach (string columnName in lstRequiredColumnNames)
                {
                    IFieldItem field = assetCategory.DataMetadata.GetFieldItem(columnName);
                    if (!(_lstAssetRegisterColumnsSelected.Contains(columnName)))
                        _lstAssetRegisterColumnsSelected.Add(columnName);

                    // A computed field stays in the list as a calculation target, and its
                    // dependencies are added so their values get fetched. The calculated flag is
                    // set only when there is at least one dependency.
                    if (!field.IsPersistent)
                    {
                        var dependencies =
                            FieldItemHelper.GetAllDependentFields(assetCategory, field).Select(item => item.RefName).ToList();
                        //if there are any calculated column in the final column list, we have to fetch them all from database
                        if (dependencies.Count > 0)
                        {
                            _containsCalculatedField = true;
                            _lstAssetRegisterColumnsSelected.AddRange(dependencies.Where(columnToAddItem => !_lstAssetRegisterColumnsSelected.Contains(columnToAddItem)).ToList());
                        }
                    }
                }
            }
            // Always present, since rows are identified by GetUniqueID and the join matches on
            // uniqueID.
            if (!(_lstAssetRegisterColumnsSelected.Contains("uniqueID")))
                _lstAssetRegisterColumnsSelected.Add("uniqueID");
        }

        /// <summary>
        /// When hidden assets are excluded, this returns "invisible = false or null" with false as
        /// the parameter value. Otherwise it returns null, and ApplyFilter then adds no hidden-row
        /// condition.
        /// </summary>
        private CriteriaOperator getInvisibleFitler(bool isInvisible)
        {
            if (!isInvisible)
                return CriteriaOperator.Parse(string.Format("{0} = ? OR {0} is null", "invisible"), false);

            return null;
        }
    }
}
