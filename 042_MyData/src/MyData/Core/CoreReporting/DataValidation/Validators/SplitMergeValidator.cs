/*
 * Checks one asset row against its split and merge history and reports each inconsistency as a
 * DataError. Validate loads the asset's association records as typed SubAssetsRow objects and
 * works out the asset's latest role: split parent, split child, merge parent, merge child or none.
 * Assets with no role must not carry split/merge acquisition types, and split parents and merge
 * children must be disposed. Split children and merge parents are compared against archive rows
 * read through one open database connection. Those two cases then check each archived valuation
 * output for its acquisition type, association type and child count. The association rows and the
 * chosen archive row are kept in instance fields, so the private helpers that read them only work
 * after Validate has filled them for the same asset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Linq;
using MyData.Components.AssetDisposal;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Components.Component;
using MyData.Components.Helper;
using MyData.Metadata;
using MyData.Util;
using Cysalix.Common.Util;
using Cysalix.Data.Database;
using log4net;

namespace MyData.Core.CoreReporting.DataValidation.Validators
{
    /// <summary>
    /// One instance holds per-call state in _assetAssociationRow and ArchiveRow, so each Validate
    /// call overwrites what the previous call left there.
    /// </summary>
    public class SplitMergeValidator: IAssetDataReportingValidator
    {
        /// <summary>
        /// Absolute tolerance for the split unit check: once the difference is rounded to nine
        /// decimal places, anything at or below 0.00001 counts as equal.
        /// </summary>
        private const double _percentageTolerance = 0.00001;
        private readonly ISplitMergeAssociationManager splitMergeAssociationManager;
        private readonly IAssetDisposalManager disposalManager;
        private IArchiveHelperFactory archiveHelperFactory;
        private readonly IDatabaseService databaseService;
        private static readonly ILog logger = LogManager.GetLogger(typeof(SplitMergeValidator));
        /// <summary>
        /// Association rows for the asset being validated. Validate sets them at its start, and
        /// IsParent, ValidTypeInAssociation and VerifyUnitRatioOfSplitChild read them later.
        /// </summary>
        private DataRow[] _assetAssociationRow;
        /// <summary>
        /// Archive row that the valuation-output checks read: the parent's latest archive for a
        /// split child, or the asset's own archive at merge time for a merge parent.
        /// </summary>
        private DataRow ArchiveRow;
        /// <summary>
        /// Description texts of the split and merge association types. An acquisition type cell
        /// holding exactly one of these marks the component as produced by a split or merge.
        /// </summary>
        private readonly string assetSplit;
        private readonly string assetMerge;

        /// <summary>
        /// All four dependencies are required; a null one throws ArgumentNullException naming the
        /// parameter before any field is assigned.
        /// </summary>
        public SplitMergeValidator(IAssetDisposalManager disposalManager, ISplitMergeAssociationManager splitMergeAssociationManager, IArchiveHelperFactory archiveHelperFactory, IDatabaseService databaseService)
        {
            if (disposalManager == null) throw new ArgumentNullException("disposalManager");
            if (splitMergeAssociationManager == null) throw new ArgumentNullException("splitMergeAssociationManager");
            if (archiveHelperFactory == null) throw new ArgumentNullException("archiveHelperFactory");
            if (databaseService == null) throw new ArgumentNullException("databaseService");

            this.disposalManager = disposalManager;
            this.splitMergeAssociationManager = splitMergeAssociationManager;
            this.archiveHelperFactory = archiveHelperFactory;
            this.databaseService = databaseService;
            // Resolved once here, so every comparison in Validate and the helpers uses the same
            // two strings.
            assetSplit = EnumHelper.GetDescription(AssociationType.AssetSplit);
            assetMerge = EnumHelper.GetDescription(AssociationType.AssetMerge);

        }

        /// <summary>
        /// Returns an empty collection when nothing is wrong, otherwise the errors found.
        /// Structural failures return early: a missing archive row, an undisposed split parent or
        /// merge child, or failed merge dates. The component checks at the end accumulate their
        /// errors.
        /// </summary>
        public IEnumerable<DataError> Validate(DataRow assetRow, IAssetCategoryMetadata assetCategory,
            DateTime statementDate)
        {
            // This ID drives every association, disposal and archive lookup below.
            var id = AssetDataRowHelper.GetUniqueID(assetRow);
            var assetCategoryIdentifier = assetCategory.Identifier;
            // Overwrites the instance field, so the helpers called later see this asset's rows.
            _assetAssociationRow = FetchAssociationRecords(id, assetCategoryIdentifier, splitMergeAssociationManager);
            // The role comes back as an int SubAssociationType code.
            int assetAssociationType = GetLatestAssociationType(id, _assetAssociationRow);
            List<DataError> errors = new List<DataError>();

            //No Association Information or Asset has association information with AssociationType = "Not Exist" 
            if (_assetAssociationRow.Length == 0 || assetAssociationType == (int)SubAssociationType.NotExist)
            {
                // Archive and disposal checks do not apply here; only stray split/merge
                // acquisition types are reported.
                return VerifyAssetWithNoAssociation(assetCategory, assetRow);
            }

            //if latest association type is Split Parent / Merge Child, the asset must be disposed
            if (assetAssociationType == (int)SubAssociationType.SplitParent ||
                assetAssociationType == (int)SubAssociationType.MergeChild)
            {
                // Both conditions must hold: a disposal record must exist, and the row must be
                // invisible in its default version. Failing either adds one error, and the method
                // returns without further checks.
                if (disposalManager.GetDisposedAssetRecord(assetCategoryIdentifier, id) == null ||
                    !AssetDataRowHelper.IsInvisible(assetRow, DataRowVersion.Default))
                {
                    errors.Add(new DataError("Asset has been split/merged, must be disposed"));
                }
                return errors;
            }

            var archiveHelper = archiveHelperFactory.Create(assetCategory, databaseService);
            // Cleared so a value from a previous call cannot carry into this asset's checks.
            this.ArchiveRow = null;
            // One connection serves all archive lookups of this call. It is disposed when the
            // block ends, including on the early returns inside it.
            using (var dbConnection = databaseService.CreateConnection())
            {
                dbConnection.Open();
                if (assetAssociationType == (int)SubAssociationType.SplitChild)
                {
                    // Takes the newest association row whose type equals the SplitParent code. Its
                    // date locates the child's archive and its parentUniqueID identifies the
                    // parent. First throws if no row matches.
                    var firstAssociationRow =
                        _assetAssociationRow.Cast<AssetAssociationDataSet.SubAssetsRow>()
                            .OrderByDescending(r => r.associationDate)
                            .First(r => r.type == (int)SubAssociationType.SplitParent);
                  
                    // The child's archive must exist at exactly the association timestamp;
                    // otherwise validation stops with this single error.
                    var archive = this.GetArchiveRow(archiveHelper, id, firstAssociationRow.associationDate, dbConnection);
                    if (archive == null)
                    {
                        errors.Add(new DataError(string.Format("Missing archive row for {0} operation. Archive timestamp must equal to association timestamp", "split")));
                        return errors;
                    }

                    // The parent is compared through its latest archive, not through one looked up
                    // by the association date.
                    this.ArchiveRow = this.GetParentLatestArchiveRow(archiveHelper, firstAssociationRow.parentUniqueID, dbConnection);
                    if (this.ArchiveRow == null)
                    {
                        // The parent ID comes from the association row, so the message names the
                        // asset the split came from.
                        errors.Add(new DataError(string.Format("Asset is a split child; Parent asset - UniqueId:'{0}' missing archive row", firstAssociationRow.parentUniqueID)));
                        return errors;
                    }
                    
                    // The result holds either key true with null or key false with the errors.
                    var childValidated = this.IsValidSplitChild(id, assetCategory, archive, this.ArchiveRow, dbConnection);
                    if (childValidated.ContainsKey(false))
                    {
                        // Replaces the local error list with the child's errors. The
                        // valuation-output checks below then append to that same list instead of
                        // returning early.
                        childValidated.TryGetValue(false, out errors);                        
                    }
                }

                else if (assetAssociationType == (int)SubAssociationType.MergeParent)
                {
                    // Newest row typed as a merge. The asset is the merge parent here, so this
                    // row's date is the merge time.
                    var lastAssociationRow =
                        _assetAssociationRow.Cast<AssetAssociationDataSet.SubAssetsRow>()
                            .OrderByDescending(r => r.associationDate)
                            .First(r => r.type == (int)AssociationType.AssetMerge);

                    // For a merge parent, the asset's own archive at the merge time becomes
                    // ArchiveRow and feeds the valuation-output checks.
                    this.ArchiveRow = this.GetArchiveRow(archiveHelper, id, lastAssociationRow.associationDate, dbConnection);
                    if (this.ArchiveRow == null)
                    {
                        errors.Add(new DataError(string.Format("Missing archive row for {0} operation. Archive timestamp must equal to association timestamp", "merge")));
                        return errors;
                    }

                    // Any failure in the merge date checks returns only those errors and skips the
                    // component checks.
                    var mergedParentValidated = this.VerifyValuationDateAndDisposalDateOfMerge(assetCategory, lastAssociationRow.associationDate, this.ArchiveRow, id);
                    if (mergedParentValidated.ContainsKey(false))
                    {
                        List<DataError> dataErrors;
                        mergedParentValidated.TryGetValue(false, out dataErrors);
                        return dataErrors;
                    }
                }
            }

            //Verify valuation outputs after split/ merge
            var isParent = this.IsParent(id);
            // ArchiveRow is set at this point, because every other role returned earlier.
            // components collects the valuation outputs whose acquisition date is filled in the
            // archive row. customAcqusitionTypeDict holds those among them whose acquisition type
            // is filled in the asset row.
            var components = new List<ValuationComponentDescriptor>();
            var customAcqusitionTypeDict =
                new Dictionary<ValuationComponentDescriptor, string>();

            //check which row in VC exist in Archive
            foreach (ValuationComponentDescriptor component in assetCategory.ValuationOutputs)
            {                
                // The archive row, not the asset row, decides which components existed at
                // split/merge time.
                var archiveRowValue = this.ArchiveRow[component.AcqusitionDate];
                if (archiveRowValue != null && archiveRowValue != DBNull.Value)
                {
                    components.Add(component);
                    var acqusitionTypeValue = assetRow[component.AcqusitionType];
                    if (acqusitionTypeValue != null && acqusitionTypeValue != DBNull.Value)
                    {
                        customAcqusitionTypeDict.Add(component, (string)acqusitionTypeValue);
                    }                    
                }                
            }

            // Returns an empty array, so errors gathered earlier in this call, such as those from
            // the split child checks, are not reported.
            if (!components.Any())
            {
                return new DataError[0];
            }

            //Verify custom acqusition type after split/ merge
            if (components.Count > customAcqusitionTypeDict.Count)
            {
                // Example: three archived components, two of them with an acquisition type, give
                // 'Missing 1 component(s)'. The same component is also added to missingComponent
                // below, which produces a second message.
                errors.Add(new DataError(string.Format("Missing {0} component(s) after split/ merge operation",
                    components.Count - customAcqusitionTypeDict.Count)));
            }

            
            // Names of archived components whose acquisition type is empty in the asset row.
            var missingComponent = new List<string>();
            foreach (ValuationComponentDescriptor component in components)
            {
                List<IFieldItem> fieldItemList = new List<IFieldItem>();
                // Each error for this component points at its acquisition type field, so the field
                // can be found in the data.
                var customAcqFieldItem = ((IMetadata) assetCategory).DataMetadata.GetFieldItem(component.AcqusitionType);
                fieldItemList.Add(customAcqFieldItem);
                if (customAcqusitionTypeDict.ContainsKey(component))
                {
                    var customAcqusitionValue = customAcqusitionTypeDict[component];
                    var customAcqusitionType = "";
                    // Only an exact match with one of the two description strings is accepted. Any
                    // other non-empty value leaves customAcqusitionType empty and leads to the
                    // 'should not have association data' error.
                    if (customAcqusitionValue.Equals(assetSplit))
                    {
                        customAcqusitionType = assetSplit;
                    }
                    if (customAcqusitionValue.Equals(assetMerge))
                    {
                        customAcqusitionType = assetMerge;
                    }

                    if (string.IsNullOrWhiteSpace(customAcqusitionType))
                    {
                        errors.Add(new DataError(string.Format("Asset has not been part of 'split/merge'; should not have association data"), fieldItemList));
                    }
                    else
                    {
                        // Checks the asset's association rows, not this component, so the same
                        // error can appear once per component.
                        if (!HasAssociation(id, this._assetAssociationRow))
                        {
                            errors.Add(new DataError("Asset has been split/merged, but is missing association data", fieldItemList));
                        }

                        // On a mismatch the message suggests the opposite type: a split component
                        // is reported as having merge type in the association data, and a merge
                        // component as having split type.
                        if (!ValidTypeInAssociation(assetCategoryIdentifier, id, customAcqusitionType, isParent))
                        {
                            var typeText = customAcqusitionType.Equals(assetSplit) ? "split"  : "merged";
                            var typeValueSuggest =
                                customAcqusitionType.Equals(assetSplit) ? assetMerge : assetSplit;
                            var errorMessage = string.Format("Asset has been '{0}' but has type of '{1}' in association data",
                                typeText, typeValueSuggest);
                            errors.Add(new DataError(errorMessage, fieldItemList));
                        }

                        // The minimums are two children for a split and one for a merge, as
                        // VerifyChildCount enforces; assets that are not parents always pass.
                        if (!VerifyChildCount(assetCategoryIdentifier, id, customAcqusitionType, isParent))
                        {
                            var childrenText = string.Empty;
                            var type = string.Empty;
                            if (customAcqusitionType.Equals(assetSplit))
                            {
                                childrenText = "2";
                                type = "split";
                            }
                            else
                            {
                                childrenText = "1";
                                type = "merged";
                            }
                            var errorMessage = string.Format("Asset is type of '{0}' must have at least '{1}' child(s)",
                                type, childrenText);
                            errors.Add(new DataError(errorMessage));
                        }
                    }
                }
                else
                {
                    // Components with an empty acquisition type are only collected here; the type
                    // checks above are skipped for them.
                    missingComponent.Add(component.ToString());
                }
            }

            int missingValuationOutputs = missingComponent.Count;
            if (missingValuationOutputs > 0)
            {
                // One missing component is named, several are counted; for example, three missing
                // give 'Missing 3 component(s)'. The full list of names goes only to the debug
                // log.
                var missingText = missingValuationOutputs == 1 ? missingComponent.First() : missingValuationOutputs.ToString();
                errors.Add(new DataError(string.Format("Missing {0} component(s) after split/ merge operation", missingText)));
                string missingComponents = "";
                foreach (string missing in missingComponent)
                {
                    // Leaves a trailing comma and space after the last name.
                    missingComponents += missing + ", ";
                }
                logger.Debug(string.Format("Missing {0} component(s) after split/ merge operation", missingComponents));
            }
            return errors;
        }
        
        /// <summary>
        /// Copies each pair the manager returns into a new typed SubAssetsRow, so the rest of the
        /// class can read typed columns. An asset with no pairs yields an empty array.
        /// </summary>
        public DataRow[] FetchAssociationRecords(int assetRowId, string categoryIdentifier, ISplitMergeAssociationManager assetAssociationManager)
        {
            var associationPair = splitMergeAssociationManager.LoadAssetAssociationsForAsset(categoryIdentifier, assetRowId).ToList();
            var subAssetsDataTable = new AssetAssociationDataSet.SubAssetsDataTable();
            foreach (AssociationPair pair in associationPair)
            {
                var row = subAssetsDataTable.NewSubAssetsRow();
                // Fields are set between BeginEdit and EndEdit, so the row is complete before it
                // is added to the table.
                row.BeginEdit();
                row.parentName = pair.Parent.AssetCategoryName;
                row.parentUniqueID = pair.Parent.AssetUniqueId;
                row.childName = pair.Child.AssetCategoryName;
                row.childUniqueID = pair.Child.AssetUniqueId;
                // Stored as the int code of AssociationType; the role and type checks compare
                // against these codes.
                row.type = (int)pair.Type;
                row.associationDate = pair.AssociationDate;
                row.splitPercentage = pair.SplitPercentage;
                row.EndEdit();

                subAssetsDataTable.Rows.Add(row);
            }

            // Rows are copied into a plain array before the table is disposed, and the array still
            // references the same row objects.
            DataRow[] rows = new DataRow[subAssetsDataTable.Rows.Count];
            subAssetsDataTable.Rows.CopyTo(rows, 0);
            subAssetsDataTable.Dispose();
            return rows;
        }

        /// <summary>
        /// Roles an asset can have in its latest split or merge, returned as int by
        /// GetLatestAssociationType. NotExist covers both no association and an association that
        /// gives this asset no role.
        /// </summary>
        public enum SubAssociationType
        {
            [Description("Split Parent")]
            SplitParent = 1,
            [Description("Split Child")]
            SplitChild = 2,
            [Description("Merge Parent")]
            MergeParent = 3,
            [Description("Merge Child")]
            MergeChild = 4,
            [Description("Not Exist")]
            NotExist = 5
        }

        /// <summary>
        /// True when some row names the asset as parent or child and some row, not necessarily the
        /// same one, is a split or merge. Rows that are all of the ParentChild type give false.
        /// </summary>
        public static bool HasAssociation(int assetRowId, DataRow[] assetAssociationRow)
        {
            if(assetAssociationRow.Cast<AssetAssociationDataSet.SubAssetsRow>().Any(row => row.parentUniqueID == assetRowId || row.childUniqueID == assetRowId))
            {
                if (assetAssociationRow.Cast<AssetAssociationDataSet.SubAssetsRow>().Any(row => row.type == (int)AssociationType.AssetSplit ||
                                                                 row.type == (int)AssociationType.AssetMerge))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads _assetAssociationRow, so Validate must have set it first. The newest
        /// non-ParentChild row decides: the asset is a parent only if that row lists it as parent.
        /// First throws when no such row exists.
        /// </summary>
        private bool IsParent(int assetRowId)
        {
            var r = this._assetAssociationRow.Cast<AssetAssociationDataSet.SubAssetsRow>()
                            .OrderByDescending(row => row.associationDate)
                            .First(row => row.type != (int)AssociationType.ParentChild);
            
            return r.parentUniqueID == assetRowId;
        }

        /// <summary>
        /// Looks at the newest row that is not ParentChild. If that row names the asset as parent,
        /// the role is SplitParent or MergeParent; otherwise the asset is a child only if some row
        /// with the same date lists it as child. Example: the newest split row, dated D, has parent
        /// 4 and child 9. Asset 4 gets SplitParent, asset 9 gets SplitChild, and asset 12, linked
        /// only through an older row, gets NotExist.
        /// </summary>
        public static int GetLatestAssociationType(int assetRowId, DataRow[] assetAssociationRow)
        {
            if (!HasAssociation(assetRowId, assetAssociationRow))
            {
                return (int)SubAssociationType.NotExist;
            }

            var latestAssociationRow = assetAssociationRow.Cast<AssetAssociationDataSet.SubAssetsRow>()
                            .OrderByDescending(row => row.associationDate)
                            .First(row => row.type != (int)AssociationType.ParentChild);

            switch (latestAssociationRow.type)
            {
                case (int)AssociationType.AssetSplit:
                    if (latestAssociationRow.parentUniqueID == assetRowId)
                    {
                        return (int)SubAssociationType.SplitParent;
                    }
                    else
                    {
                        var lastAssociationDate = latestAssociationRow.associationDate;
                        // Matches any row that shares the newest date, not only the row chosen
                        // above, so a child listed in a sibling row with the same date is found.
                        if (assetAssociationRow.Cast<AssetAssociationDataSet.SubAssetsRow>().Any(row => (row.associationDate == lastAssociationDate && row.childUniqueID == assetRowId)))
                        {
                            return (int)SubAssociationType.SplitChild;
                        }
                    }
                    break;

                case (int)AssociationType.AssetMerge:
                    if (latestAssociationRow.parentUniqueID == assetRowId)
                    {
                        return (int)SubAssociationType.MergeParent;
                    }
                    else
                    {
                        var lastAssociationDate = latestAssociationRow.associationDate;
                        if (assetAssociationRow.Cast<AssetAssociationDataSet.SubAssetsRow>().Any(row => (row.associationDate == lastAssociationDate && row.childUniqueID == assetRowId)))
                        {
                            return (int)SubAssociationType.MergeChild;
                        }
                    }
                    break;
            }
            // Reached for other types, or when the asset is neither parent in the newest row nor
            // child in a row of that date.
            return (int)SubAssociationType.NotExist;
        }
        
        /// <summary>
        /// Only parents are checked: a split needs at least two child assets from LoadChildAssets
        /// and a merge at least one. Any other type string, or an asset that is not a parent,
        /// passes.
        /// </summary>
        private bool VerifyChildCount(string category, int parentId, string type, bool isParent)
        {
            if (isParent)
            {
                var childCount = splitMergeAssociationManager.LoadChildAssets(category, parentId).Count();
                if (type.Equals(assetSplit))
                {
                    return childCount >= 2;
                }

                if (type.Equals(assetMerge))
                {
                    return childCount >= 1;
                }
            }
            return true;
        }

        /// <summary>
        /// Counts contradictions between the component's acquisition type and the association data,
        /// and passes only when there are none. For a parent with split type, each loaded child row
        /// whose value at column index 4 is neither ParentChild nor split counts one. For a child,
        /// the same two-way rule is applied to split, using the newest row that lists the asset as
        /// child.
        /// </summary>
        private bool ValidTypeInAssociation(string category, int assetId, string type, bool isParent)
        {
            int exCount = 0;
            if (isParent)
            {
                var childRows = splitMergeAssociationManager.LoadChildAssets(category, assetId).ToArray();
                if (type.Equals(assetSplit))
                {
                    var childAssociationType = childRows.Select(child => (int)child[4]);
                    foreach (var t in childAssociationType)
                    {
                        if (t != (int)AssociationType.ParentChild && t!= (int)AssociationType.AssetSplit)
                        {
                            exCount++;
                        }
                    }
                }
                
                // A row always matches here: isParent is true only when the newest non-ParentChild
                // row lists this asset as parent, and that is the row found.
                var parentAssociationType =
                    _assetAssociationRow.Cast<AssetAssociationDataSet.SubAssetsRow>()
                        .OrderByDescending(row => row.associationDate)
                        .First(r => r.type != (int)AssociationType.ParentChild && r.parentUniqueID == assetId).type;
                // Example: a merge parent row with a split type adds one, a split parent row with
                // a merge type adds one, and matching types add nothing.
                if (parentAssociationType == (int)AssociationType.AssetMerge && !type.Equals(assetMerge))
                {
                    exCount++;
                }

                if (type.Equals(assetMerge) && parentAssociationType != (int)AssociationType.AssetMerge)
                {
                    exCount++;
                }
            }
            else
            {
                var currentAssociationType =
                    _assetAssociationRow.Cast<AssetAssociationDataSet.SubAssetsRow>()
                        .OrderByDescending(row => row.associationDate)
                        .First(r => r.type != (int)AssociationType.ParentChild && r.childUniqueID == assetId).type;

                if (currentAssociationType == (int)AssociationType.AssetSplit && !type.Equals(assetSplit))
                {
                    exCount++;
                }

                if (type.Equals(assetSplit) && currentAssociationType != (int)AssociationType.AssetSplit)
                {
                    exCount++;
                }                
            }
            return exCount == 0;
        }

        /// <summary>
        /// For an asset without a split/merge role, each valuation output whose acquisition type
        /// text equals the split or merge description yields one error on that field. Empty or
        /// other values are accepted, and a category with no outputs yields no errors.
        /// </summary>
        private IEnumerable<DataError> VerifyAssetWithNoAssociation(IAssetCategoryMetadata assetCategory, DataRow assetRow)
        {
            var errors = new List<DataError>();
            foreach (var component in assetCategory.ValuationOutputs)
            {
                var acqusition = assetRow[component.AcqusitionType];
                if ((acqusition != null && acqusition != DBNull.Value) && (acqusition.ToString() == assetSplit || acqusition.ToString() == assetMerge))
                {
                    List<IFieldItem> fieldItemList = new List<IFieldItem>{((IMetadata)assetCategory).DataMetadata.GetFieldItem(component.AcqusitionType)};
                    errors.Add(new DataError("Asset has been split/merged, but is missing association data", fieldItemList));
                }
            }
            return errors;
        }

        /// <summary>
        /// Returns the first row of the archive the helper finds for the asset at the given date,
        /// or null when the helper returns null or an empty table.
        /// </summary>
        private DataRow GetArchiveRow(IArchiveHelper archiveHelper, int assetRowId, DateTime associationDate, DbConnection connection)
        {
            var archive = archiveHelper.GetArchive(assetRowId, associationDate, connection);
            if (archive != null && archive.Rows.Count > 0)
            {
                return archive.Rows[0];
            }
            return null;
        }

        /// <summary>
        /// Works like GetArchiveRow, but reads the parent's latest archive with no date filter.
        /// </summary>
        private DataRow GetParentLatestArchiveRow(IArchiveHelper archiveHelper, int parentId, DbConnection connection)
        {
            var parentArchive = archiveHelper.GetLastArchive(parentId, connection);
            if (parentArchive != null && parentArchive.Rows.Count > 0)
            {
                return parentArchive.Rows[0];
            }
            return null;
        }

        /// <summary>
        /// Dictionary(key, value)
        /// key is a boolean indicate the data error status
        /// value is a list of DataError when  data errors are existed
        /// value is null when the data errors are not existed
        /// </summary>
        /// <returns></returns>
        private Dictionary<bool, List<DataError>> IsValidSplitChild(int assetRowId, IAssetCategoryMetadata assetCategory , DataRow childArchiveRow, DataRow parentArchiveRow, DbConnection connection)
        {
            // Both checks always run, so the caller receives every split child error at once
            // rather than only the first.
            var returnValue = new Dictionary<bool, List<DataError>>();
            var errorCount = 0;
            var errorMessages = new List<DataError>();
            //verify Latest Acquisition Date after split operation
            var acqusitionDateResults = this.VerifyAcqDateOfSplitChild(assetCategory, childArchiveRow, parentArchiveRow);
            List<IFieldItem> acqusitionDateFieldItems; 
            //must not have any errors
            if (acqusitionDateResults.ContainsKey(false))
            {
                acqusitionDateResults.TryGetValue(false, out acqusitionDateFieldItems);
                // The field items name the acquisition date fields that differ or are missing in
                // the child.
                errorMessages.Add(new DataError("Asset is a split child; must have the same acquisition date as parent asset", acqusitionDateFieldItems));
                errorCount++;
            }

            // With a zero split percentage this check returns false with a null field list, so the
            // resulting error carries no field items.
            var unitRatioResults = this.VerifyUnitRatioOfSplitChild(assetCategory, childArchiveRow, parentArchiveRow, assetRowId);
            if (unitRatioResults.ContainsKey(false))
            {
                List<IFieldItem> unitRatioFieldItems;
                unitRatioResults.TryGetValue(false, out unitRatioFieldItems);
                errorMessages.Add(
                    new DataError(
                        "Asset is a split child; Unit value must equal to parent unit by split % in association data", unitRatioFieldItems));
                errorCount++;
            }

            if (errorCount > 0)
            {
                returnValue.Add(false, errorMessages);
            }
            else
            {
                returnValue.Add(true, null);
            }
            return returnValue;
        }

        // Verify Latest Acquisition Date after split operation
        private Dictionary<bool, List<IFieldItem>> VerifyAcqDateOfSplitChild(IAssetCategoryMetadata assetCategory, DataRow childArchive, DataRow parentArchive)
        {
            // Compares, for each valuation output, the parent's and child's archived acquisition
            // dates by calendar day only. Only outputs dated in the parent are checked; the
            // child's date is stored whenever it is present.
            var exCount = 0;
            var listProblemFields = new List<IFieldItem>();
            var validationResult = new Dictionary<bool, List<IFieldItem>>();
            var parentAcqusitionDate = new Dictionary<IFieldItem, DateTime>();
            var fieldItemDict = new Dictionary<IFieldItem, DateTime>();
            //initialize dict for parent acqusition date
            foreach (ValuationComponentDescriptor componentDescriptor in assetCategory.ValuationOutputs)
            {
                IFieldItem fieldItem =
                    ((IMetadata)assetCategory).DataMetadata.Fields.FirstOrDefault(
                        f => f.RefName == componentDescriptor.AcqusitionDate);
                var acqusitionDateObj = parentArchive[componentDescriptor.AcqusitionDate];
                if (acqusitionDateObj != null && acqusitionDateObj != DBNull.Value)
                {
                    parentAcqusitionDate.Add(fieldItem, (DateTime)acqusitionDateObj);
                    var assetAcqusitionDateObj = childArchive[componentDescriptor.AcqusitionDate];
                    if (assetAcqusitionDateObj != null && assetAcqusitionDateObj != DBNull.Value)
                    {
                        fieldItemDict.Add(fieldItem, (DateTime)assetAcqusitionDateObj);
                    }
                }
            }

            foreach (IFieldItem key in parentAcqusitionDate.Keys)
            {
                var parentAcqusitionValue = DateTime.MinValue;
                parentAcqusitionDate.TryGetValue(key, out parentAcqusitionValue);
                var assetAcqusitionValue = DateTime.MinValue;
                // A missing child value leaves the out value at default(DateTime), which equals
                // DateTime.MinValue, so the check below catches it.
                fieldItemDict.TryGetValue(key, out assetAcqusitionValue);
                if (parentAcqusitionValue == DateTime.MinValue || assetAcqusitionValue == DateTime.MinValue)
                {
                    //a component that has a value in the parent must have a value in the child
                    listProblemFields.Add(key);
                    // A missing date ends the check at once, listing the fields collected so far
                    // plus this one.
                    validationResult.Add(false, listProblemFields);
                    return validationResult;
                }
                //Latest Acquisition Date date part must be the same date as parent asset
                if (parentAcqusitionValue.Date != assetAcqusitionValue.Date)
                {
                    // Example: parent at 09:00 and child at 17:30 on the same day pass; dates a
                    // day apart list the field.
                    listProblemFields.Add(key);
                    exCount++;
                }
            }
            if (exCount > 0)
            {
                validationResult.Add(false, listProblemFields);
            }
            else
            {
                validationResult.Add(true, null);
            }
            return validationResult;
        }

        //Verify Unit Value = Parent’s Unit Value * % from AssociationData table
        private Dictionary<bool, List<IFieldItem>> VerifyUnitRatioOfSplitChild(IAssetCategoryMetadata assetCategory, DataRow childArchive, DataRow parentArchive, int assetId)
        {
            // Checks each archived unit value of the child against the parent's value multiplied
            // by the split percentage divided by 100.
            var exCount = 0;
            // Split percentage from the newest row that lists the asset as child, read as a
            // percent, so 40 means 40%.
            var splitPercentage =
                _assetAssociationRow.Cast<AssetAssociationDataSet.SubAssetsRow>()
                    .OrderByDescending(row => row.associationDate)
                    .First(r => r.childUniqueID == assetId)
                    .splitPercentage;
            var listProblemFields = new List<IFieldItem>();
            var validationResult = new Dictionary<bool, List<IFieldItem>>();
            // A zero percentage fails at once with a null field list.
            if (0 == splitPercentage)
            {
                validationResult.Add(false, null);
                return validationResult;
            }

            var childValueFieldItemDict = new Dictionary<IFieldItem, double>();
            var parentValueFieldItemDict = new Dictionary<IFieldItem, double>();

            foreach (ValuationComponentDescriptor component in assetCategory.ValuationOutputs)
            {
                var hashSetUnit = new HashSet<IFieldItem>();
                var editorRows = new List<DevExpress.XtraVerticalGrid.Rows.EditorRow>();
                // Falls back to the URR field when the category has no field for the component's
                // Unit.
                var unitFieldItem =
                    ((IMetadata)assetCategory).DataMetadata.Fields.FirstOrDefault(f => f.RefName == component.Unit);

                DevExpress.XtraVerticalGrid.Rows.EditorRow[] unitEditorRows = null;
                if (unitFieldItem == null)
                {
                    unitFieldItem =
                        ((IMetadata)assetCategory).DataMetadata.Fields.FirstOrDefault(f => f.RefName == component.URR);
                    hashSetUnit.Add(unitFieldItem);
                    unitEditorRows = FieldItemGuiHelper.GetAllEditorRows(assetCategory, unitFieldItem);
                }
                else
                {
                    hashSetUnit.Add(unitFieldItem);
                    unitEditorRows = FieldItemGuiHelper.GetAllEditorRows(assetCategory, unitFieldItem);
                }
                
                foreach (var editorRow in unitEditorRows)
                {
                    if (editorRows.All(r => r.Properties.FieldName != editorRow.Properties.FieldName ))
                    {
                        editorRows.Add(editorRow);
                    }                    
                }
                // Components that share a unit field are compared once. The parent value is
                // recorded only when present, and the child value only when the parent value was
                // recorded.
                if (!parentValueFieldItemDict.ContainsKey(unitFieldItem))
                {
                    var parentvalueobj = parentArchive[unitFieldItem.RefName];
                    if (parentvalueobj != null && parentvalueobj != DBNull.Value)
                    {
                        parentValueFieldItemDict.Add(unitFieldItem, MDUtilities.ConvertToDouble(parentvalueobj));
                        var childValueObj = childArchive[unitFieldItem.RefName];
                        if (childValueObj != null && childValueObj != DBNull.Value)
                        {
                            childValueFieldItemDict.Add(unitFieldItem, MDUtilities.ConvertToDouble(childValueObj));
                        }
                    }


                }
            }
            //Round 9 d.p. to compare the value
            var fieldItemsInParentArchive =
                parentValueFieldItemDict.Select(item => item.Key);
            foreach (IFieldItem fItem in fieldItemsInParentArchive)
            {
                double parentSum = 0;
                parentValueFieldItemDict.TryGetValue(fItem, out parentSum);
                double childSum = 0;
                // A missing child value stays 0, so any non-zero expected share fails.
                childValueFieldItemDict.TryGetValue(fItem, out childSum);

                // Example: a parent value of 200 at 40% expects 80. A child value of 80.000004
                // gives -0.000004, which is within tolerance, while 80.1 gives -0.1 and fails.
                // Rounding to nine decimals drops floating-point noise before the comparison.
                double rounded = Math.Round((parentSum*splitPercentage/100) - childSum, 9);
                if (Math.Abs(rounded) > _percentageTolerance)
                {
                    exCount++;
                    listProblemFields.Add(fItem);
                }
            }

            if (exCount > 0)
            {
                validationResult.Add(false, listProblemFields);
            }
            else
            {
                validationResult.Add(true, null);
            }

            return validationResult;
        }

        /// <summary>
        /// verify the valuation date and disposal date of merge
        /// 
        /// Dictionary(key, value)
        /// key is a boolean indicate the data error status
        /// value is a list of DataError when  data errors are existed
        /// value is null when the data errors are not existed
        /// </summary>
        private Dictionary<bool, List<DataError>> VerifyValuationDateAndDisposalDateOfMerge(IAssetCategoryMetadata assetCategory, DateTime associationDate, DataRow archiveRow, int assetId)
        { 
            // Checks a merge parent. Every child merged at the association date must be disposed,
            // the archived valuation dates must equal the children's disposal date and agree with
            // each other, and the children's disposal dates must agree.
            var errorCount = 0;

            var validationResult = new Dictionary<bool, List<DataError>>();
            var dataErrors = new List<DataError>();

            //Verify valuation date = merge child disposal date
            var childrenAssociation =
                this.splitMergeAssociationManager.LoadChildAssets(assetCategory.Identifier, assetId)
                    .Cast<AssetAssociationDataSet.SubAssetsRow>();

            // Only children whose association date equals the merge date exactly belong to this
            // merge; the parent's other links are ignored.
            var mergedChildrenAssociations = childrenAssociation.Where(c => c.associationDate == associationDate);
            var childIdArray =
                mergedChildrenAssociations.Select(child => child.childUniqueID).ToArray();
            var childDisposalDates = new List<DateTime>();

            var valuationDates = new List<DateTime>();
            // The first child without a disposal record ends the check with that single error.
            foreach (var disposedMergedAsset in childIdArray.Select(childId => this.disposalManager.GetDisposedAssetRecord(assetCategory.Identifier, childId)))
            {
                if (disposedMergedAsset == null)
                {
                    // Not a valid merge, unstabled data
                    var dataError = new DataError("Merged child(s) of this asset must be disposed");
                    validationResult.Add(false, new List<DataError>{dataError});
                    return validationResult;
                }
                childDisposalDates.Add(disposedMergedAsset.DisposalDate);
            }
            // The first child's disposal date is the reference for the valuation dates;
            // disagreement among the children is reported separately below.
            var disposalDate = childDisposalDates.First();

            var valuationDatelistProblemFields = new List<IFieldItem>();
            var dateCompare = true;
            foreach (ValuationComponentDescriptor componentDescriptor in assetCategory.ValuationOutputs)
            {
                var valuationDateObj = archiveRow[componentDescriptor.ValuationDate];
                if (valuationDateObj != null && valuationDateObj != DBNull.Value)
                {
                    var valuationDate = MDUtilities.ConvertToDateTime(valuationDateObj);
                    valuationDates.Add(valuationDate);
                    // Compared as full DateTime values, so a different time of day on the same day
                    // fails.
                    if (valuationDate != disposalDate)
                    {
                        dateCompare = false;
                        IFieldItem fieldItem =
                            ((IMetadata)assetCategory).DataMetadata.Fields.FirstOrDefault(
                                f => f.RefName == componentDescriptor.ValuationDate);
                        valuationDatelistProblemFields.Add(fieldItem);
                    }
                }
            }

            if (!dateCompare)
            {
                errorCount++;

                // The message shows the association date, and the field items list each valuation
                // date field that differed.
                dataErrors.Add(new DataError(
                    string.Format("Asset have been merged; Valuation date: '{0}' on all components at merge time must be equal to disposal date of merge child", associationDate), valuationDatelistProblemFields));
            }

            if (!IsAllSameDate(childDisposalDates))
            {
                errorCount++;

                var resultText = string.Empty;

                // Joins the child IDs with commas: children 3, 5 and 9 give '3,5,9', and a single
                // child gives just its ID.
                for (var i = 0; i < childIdArray.Length; i++)
                {
                    resultText += childIdArray[i];
                    if (childIdArray.Length != 1 && i != (childIdArray.Length - 1))
                    {
                        resultText += ",";
                    }
                }

                dataErrors.Add(new DataError(
                    string.Format("Asset(s) with Unique ID: [{0}] have been disposed due to the merge operation. Therefore must have the same disposal date", resultText)));
            }

            // The list is empty when no output has a valuation date, and that counts as all equal.
            if (!IsAllSameDate(valuationDates))
            {
                errorCount++;
                dataErrors.Add(new DataError(
                    string.Format("Asset have been merged, However Valuation date: '{0}' on all components at the merge time are not same", associationDate)));
            }

            if (errorCount > 0)
            {
                validationResult.Add(false, dataErrors);
            }
            else
            {
                validationResult.Add(true, null);
            }
            return validationResult;
        }

        /// <summary>
        /// An empty list counts as all the same; otherwise every date must equal the first one
        /// exactly, time included.
        /// </summary>
        private static bool IsAllSameDate(List<DateTime> listOfDate)
        {
            if (listOfDate.Any())
            {
                var firstDate = listOfDate.First();
                return listOfDate.All(date => date == firstDate);
            }
            return true;
        }
    }
}
