/*
 * Builds a parent/child tree of asset records around one selected asset. GetAssetAssociation
 * resolves the category through the asset register service, runs the ParentChildTree stored
 * procedure and loads its rows into a DataTable. ConvertToTreeDataStructure turns those rows into
 * nodes: one pass creates top-level nodes for parents, and a second pass attaches children.
 * removeDuplicate then drops top-level nodes that were left without children. Errors raised while
 * querying or converting are logged and reported through IsProcError rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.AssociatedAssets.DataModel;
using Cysalix.Data.Database;
using System.Data.Common;
using MyData.Components.Services;
using System.Linq;
using log4net;

namespace MyData.Components.AssociatedAssets.Helper
{
    public class AssetAssociationService : IAssetAssociationService
    {
        private readonly IDatabaseService _databaseService;      
        private readonly IAssetRegisterService _assetRegisterService;

        /// <summary>
        /// Both dependencies are required, and a null one throws ArgumentNullException before
        /// either field is set.
        /// </summary>
        public AssetAssociationService(IDatabaseService databaseService, IAssetRegisterService assetRegisterService)
        {
            IsProcError = false;

            if(assetRegisterService == null)
            {
                throw new ArgumentNullException("assetRegisterService");
            }

            if(databaseService == null)
            {
                throw new ArgumentNullException("databaseService");
            }

            _databaseService = databaseService;
            _assetRegisterService = assetRegisterService;
        }

        /// <summary>
        /// Set to true only in GetAssetAssociation's catch block and never reset afterwards, so it
        /// reports whether any call on this instance has failed.
        /// </summary>
        public bool IsProcError
        {
            get;
            private set;
        }

        private static readonly ILog Logger = LogManager.GetLogger(typeof(AssetAssociationService));


        public IEnumerable<TreeStructure> GetAssetAssociation(int selectedUniqueId, string selectedAssetCategory)
        {
            List<TreeStructure> treeStructure = new List<TreeStructure>();
            // -1 or an empty category means nothing is selected, so an empty list is returned
            // without calling the service or the database.
            if (selectedUniqueId == -1 || string.IsNullOrEmpty(selectedAssetCategory))
                return treeStructure;

            var assetCategory = _assetRegisterService.GetAssetCategoryByIdentifier(selectedAssetCategory);

            // An unknown category throws to the caller, unlike failures inside the query block
            // below.
            if (assetCategory == null)
                throw new Exception("Not able to find asset category");

          using (DbConnection connection =  _databaseService.CreateConnection())
          {
              connection.Open();
              DbCommand command = connection.CreateCommand();
              // Both values are bound as parameters, with the unique id sent as its string form.
              command.CommandText = "EXEC ParentChildTree @assetCategory, @uniqueId";
              DbParameter categoryParameter = command.CreateParameter();
              categoryParameter.ParameterName = "@assetCategory";
              categoryParameter.Value = assetCategory.Identifier ?? string.Empty;
              command.Parameters.Add(categoryParameter);
              DbParameter uniqueIdParameter = command.CreateParameter();
              uniqueIdParameter.ParameterName = "@uniqueId";
              uniqueIdParameter.Value = selectedUniqueId.ToString();
              command.Parameters.Add(uniqueIdParameter);
              DbDataReader reader;
              DataTable associationList = new DataTable();
              try
              {
                  reader = command.ExecuteReader();
                  // With no rows, conversion is skipped and the empty list is returned.
                  if (reader.HasRows)
                  {
                      associationList.Load(reader);
                      treeStructure = ConvertToTreeDataStructure(associationList, assetCategory.Identifier, selectedUniqueId);
                      removeDuplicate(treeStructure);
                  }

              }
              catch (Exception e)
              {
                  // The caller gets whatever treeStructure held at the time of the exception:
                  // empty if conversion had not returned, otherwise the converted list.
                  IsProcError = true;
                  Logger.Error(e);
                  return treeStructure;
              }
              return treeStructure;
          }
        }

        private List<TreeStructure> ConvertToTreeDataStructure(DataTable dataTable, string currentAssetCategoryIdentifier, int currentUniqueId)
        {
          
            List<TreeStructure> treeStructure = new List<TreeStructure>();


            // Builds one entry per row with the parent and child category and id as strings; it is
            // used only to test whether a parent also appears as the child in some row.
            var parentChildTreeList = dataTable.Rows.Cast<DataRow>().Select(dataRow => new
            {
                DataRow = dataRow,
                parentCategoryIdentifier = dataRow["ParentName"].ToString()

            }).Select(a => new
            {
                a,
                parentUniqueId = a.DataRow["ParentUniqueID"].ToString()

            }).Select(a => new
            {
                a,
                childCategoryIdentifier = a.a.DataRow["ChildName"].ToString()

            }).Select(a => new
            {
                a,
                childUniqueId = a.a.a.DataRow["ChildUniqueID"].ToString()

            }).Select(a => new ParentChildTreeTable(a.a.a.a.parentCategoryIdentifier, a.a.a.parentUniqueId, a.a.childCategoryIdentifier, a.childUniqueId)).ToList();


            // LocalID values come from this counter in creation order, starting at 1 and
            // continuing through both passes.
            int nodeIdCounter = 1;

            foreach (DataRow dataRow in dataTable.Rows)
            {
                string categoryIdentifier = dataRow["ParentName"].ToString();
                string uniqueId = dataRow["ParentUniqueID"].ToString();

                bool isSelected = currentAssetCategoryIdentifier == categoryIdentifier && currentUniqueId.ToString() == uniqueId;
                // isChild is true when a node for this parent already exists, and isParent is true
                // when the parent also appears as some row's child.
                bool isChild = treeStructure.Any(t => t.CategoryIdentifier == categoryIdentifier && t.UniqueID == uniqueId);
                bool isParent = parentChildTreeList.Any(t => t.ChildCategoryIdentifier == categoryIdentifier && t.ChildUniqueId == uniqueId);

                IAssetCategoryMetadata assetCategory = _assetRegisterService.GetAssetCategoryByIdentifier(categoryIdentifier);

                // Missing metadata still yields a node with a placeholder name; only an empty
                // display name drops the row.
                var categoryName = assetCategory == null ? "<-- Asset Not Visible: Access Restricted -->" : assetCategory.UIMetadata.DisplayName;

                if (string.IsNullOrEmpty(categoryName))
                    continue;

                // A parent that already has a node and is nobody's child is added only once. A
                // parent that is someone's child is added again for each of its rows, and
                // removeDuplicate later removes any copy that gets no child.
                if (isChild && !isParent)
                    continue;

                // Top-level node: it has an empty parent id and records its own id and category as
                // its ancestor.
                treeStructure.Add(new TreeStructure(nodeIdCounter.ToString(), "", categoryIdentifier, categoryName, uniqueId,
                    "", "", isSelected, false, true, uniqueId, categoryIdentifier));

                nodeIdCounter++;
            }

            // For the rows Site/1→Building/5 and Building/5→Room/9, the first pass makes node 1
            // (Site/1) and node 2 (Building/5). Here, row one moves node 2 under node 1 with
            // ancestor Site/1. Row two creates node 3 (Room/9) under node 2, and its ancestor
            // lookup finds node 1, giving Site/1.
            foreach (DataRow dataRow in dataTable.Rows)
            {
                string parentCategoryIdentifier = dataRow["ParentName"].ToString();
                string parentUniqueId = dataRow["ParentUniqueID"].ToString();
                string categoryIdentifier = dataRow["ChildName"].ToString();
                string uniqueId = dataRow["ChildUniqueID"].ToString();

                bool isSelected = currentAssetCategoryIdentifier == categoryIdentifier && currentUniqueId.ToString() == uniqueId;

                IAssetCategoryMetadata assetCategory = _assetRegisterService.GetAssetCategoryByIdentifier(categoryIdentifier);

                var categoryName = assetCategory == null ? "<-- Asset Not Visible: Access Restricted -->" : assetCategory.UIMetadata.DisplayName;

                if (string.IsNullOrEmpty(categoryName))
                    continue;

                // Parent nodes already linked to this child are skipped. A repeated row therefore
                // attaches to the next copy of the parent, or is ignored when no copy is left.
                var parentNode = treeStructure.FirstOrDefault(t => t.CategoryIdentifier == parentCategoryIdentifier && t.UniqueID == parentUniqueId && (!t.ImmediateChildList.Contains(categoryIdentifier + "." + uniqueId)));

                if (parentNode == null)
                {
                    continue;
                }

                // Only an unattached top-level node for the child is reused; otherwise a new node
                // is created below.
                var childNode = treeStructure.FirstOrDefault(t => t.CategoryIdentifier == categoryIdentifier && t.UniqueID == uniqueId && t.LocalParentID == "");

                parentNode.ImmediateChildList.Add(categoryIdentifier + "." + uniqueId);

                if (childNode != null)
                {
                    childNode.LocalParentID = parentNode.LocalID;
                    childNode.AncestorAssetCategory = parentCategoryIdentifier;
                    childNode.AncestorUniqueId = parentUniqueId;

                    // If the parent already records an ancestor, the child inherits that ancestor
                    // instead of the parent itself.
                    var foundParent = treeStructure.FirstOrDefault(t => t.CategoryIdentifier == parentCategoryIdentifier && t.UniqueID == parentUniqueId);
                    if (foundParent != null && !string.IsNullOrEmpty(foundParent.AncestorAssetCategory) && !string.IsNullOrEmpty(foundParent.AncestorUniqueId))
                    {
                        childNode.AncestorAssetCategory = foundParent.AncestorAssetCategory;
                        childNode.AncestorUniqueId = foundParent.AncestorUniqueId;
                    }
                }
                else
                {
                    // A new child's ancestor is the ancestor of its parent's ancestor node when
                    // that node exists, and otherwise the parent's own ancestor.
                    var parentWithAncestor = treeStructure.FirstOrDefault(t => t.CategoryIdentifier == parentNode.AncestorAssetCategory && t.UniqueID == parentNode.AncestorUniqueId);
                    string ancestorAssetCategory = parentNode.AncestorAssetCategory;
                    string ancestorUniqueId = parentNode.AncestorUniqueId;
                    if (parentWithAncestor != null)
                    {
                        ancestorAssetCategory = parentWithAncestor.AncestorAssetCategory;
                        ancestorUniqueId = parentWithAncestor.AncestorUniqueId;
                    }
                    treeStructure.Add(new TreeStructure(nodeIdCounter.ToString(), parentNode.LocalID, categoryIdentifier, categoryName, uniqueId, "", "",
                        isSelected, false, false, ancestorUniqueId, ancestorAssetCategory));

                    nodeIdCounter++;
                }
            }
            return treeStructure;
        }

        private void removeDuplicate(List<TreeStructure> tree)
        {
            if (tree.Count > 0)
            {
                // Removes nodes flagged IsParent that received no child in the second pass, such
                // as the spare parent copies made by the first pass.
                tree.RemoveAll(t => (t.IsParent && t.ImmediateChildList.Count == 0));
            }
        }
    }
}
