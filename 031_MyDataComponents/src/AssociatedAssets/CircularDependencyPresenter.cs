/*
 * Looks for a loop in the stored parent-child asset associations and builds a Graph of it, so a
 * dialog can display the loop and let the user delete links. The constructor loads the association
 * table and encodes each link as a "parent->child" string, where each end is the category
 * identifier joined to the unique id. It then searches those strings for a cycle and passes the
 * nodes found to GenerateGraph. GenerateGraph reloads the table and resolves each end to an asset
 * name and id through the navigation service's list presenters. It adds only links whose two ends
 * are both in the given node set, or every link when the set is null. SaveChanges deletes the
 * links removed in the dialog and writes the table back to the database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Data.Database;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.AssociatedAssets.CircularGraph;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Components.Services;

namespace MyData.Components.AssociatedAssets
{
    public class CircularDependencyPresenter : ICircularDependencyPresenter
    {
        #region Private Members
        // IoC container
        IAssetRegisterService _assetRegisterService;
        IAssetNavigationService _navigationService;
        /// <summary>
        /// Typed dataset whose SubAssets table holds the association rows, loaded through the
        /// database service given to the constructor.
        /// </summary>
        AssetAssociationDataSet _assetAssiciatioDataset;

        /// <summary>
        /// Replaced by each GenerateGraph call; the Graph property returns whichever instance is
        /// current.
        /// </summary>
        Graph _graph;

        AssetAssociationDataSet.SubAssetsDataTable AssociationsTable
        {
            get
            {
                return _assetAssiciatioDataset.SubAssets;
            }
        }

        public Graph Graph
        {
            get
            {
                return _graph;
            }
        }
        #endregion

        #region Constructor
        public CircularDependencyPresenter(IAssetRegisterService assetRegisterService, IAssetNavigationService navigationService, IDatabaseService IDatabaseService)
        {
            _assetRegisterService = assetRegisterService;
            _navigationService = navigationService;

            List<string> relations = new List<string>();

            _graph = new Graph(true);

            _assetAssiciatioDataset = new AssetAssociationDataSet();
            // The table needs its database service before Fill can load rows.
            _assetAssiciatioDataset.SubAssets.DatabaseService = IDatabaseService;
            AssociationsTable.Fill();

            for (int i = 0; i < AssociationsTable.Rows.Count; i++)
            {
                // Node keys join category identifier and unique id with no separator. For example,
                // "Pipe" and "12" give "Pipe12", so a link reads "Pipe12->Valve7".
                string parent = (AssociationsTable.Rows[i]["parentName"].ToString() +
                                 AssociationsTable.Rows[i]["parentUniqueID"].ToString());
                string child = (AssociationsTable.Rows[i]["childName"].ToString() +
                                AssociationsTable.Rows[i]["childUniqueID"].ToString());
                relations.Add(parent + "->" + child);
            }

            Stack<string> recursionStack = null;
            //check  loop
            for (int i = 0; i < AssociationsTable.Rows.Count; i++)
            {
                // Each link's child is tried as a starting point, and the search stops at the
                // first cycle found, so only one loop is reported even when several exist.
                Stack<string> stack = IsRecursive(relations.ToArray(),
                                                  AssociationsTable.Rows[i]["childName"].ToString() +
                                                  AssociationsTable.Rows[i]["childUniqueID"].ToString(), new Stack<string>());

                if (stack != null)
                {
                    recursionStack = stack;
                    break;
                }
            }

            // With no cycle, an empty stack is passed, so GenerateGraph adds no vertices or edges;
            // GenerateFullGraph shows every link instead.
            if (recursionStack == null)
            {
                recursionStack = new Stack<string>();
            }

            GenerateGraph(recursionStack);
        }

        /// <summary>
        /// Walks depth-first from a node up through every parent that links to it, with parentStack
        /// holding the path walked so far. Reaching a node already on the path means a loop and
        /// returns that stack; null means no loop was found above this node. For links A-&gt;B,
        /// B-&gt;C and C-&gt;B, starting at B pushes B, moves to parent C and pushes C, then meets
        /// B again and returns the stack holding C and B.
        /// </summary>
        private Stack<string> IsRecursive(string[] relations, string child, Stack<string> parentStack)
        {
            if (parentStack.Contains(child))
            {
                return parentStack;
            }

            // Links ending in "->child" give the child's parents.
            var result = relations.Where(r => r.EndsWith("->" + child)).ToArray();
            if (result == null || result.Length == 0)
            {
                return null;
            }

            foreach (string res in result)
            {
                // The text before "->" is the parent key to recurse into.
                int charPosition = res.IndexOf("->");
                // The child is pushed for each parent tried and popped again when that branch
                // finds no cycle.
                parentStack.Push(child);
                Stack<string> stack = IsRecursive(relations, res.Substring(0, charPosition), parentStack);
                if (stack != null)
                {
                    return stack;
                }
                parentStack.Pop();
            }

            return null;
        }

        /// <summary>
        /// Rebuilds _graph from a fresh load of the association table. A null recursionStack adds
        /// every resolvable link; otherwise only links whose two ends both appear in the stack are
        /// added.
        /// </summary>
        private void GenerateGraph(Stack<string> recursionStack)
        {
            _graph = new Graph(true);

            List<Vertex> vertices = new List<Vertex>();

            // Reloaded here so the graph reflects the current database contents rather than the
            // rows loaded earlier.
            AssociationsTable.Fill(null);

            for (int i = 0; i < AssociationsTable.Rows.Count; i++)
            {
                string parentCategoryDisplayName;
                string parentAssetID;
                string parentAssetName;

                string childCategoryDisplayName;
                string childAssetID;
                string childAssetName;

                string parentIdentifier = AssociationsTable.Rows[i]["parentName"].ToString();
                string parentUniqueID = AssociationsTable.Rows[i]["parentUniqueID"].ToString();
                string childIdentifier = AssociationsTable.Rows[i]["childName"].ToString();
                string childUniqueID = AssociationsTable.Rows[i]["childUniqueID"].ToString();

                IAssetCategoryMetadata parentCategory = _assetRegisterService.GetAssetCategoryByIdentifier(parentIdentifier);

                // Links whose parent or child category is unknown are skipped.
                if (parentCategory != null)
                {
                    parentCategoryDisplayName = parentCategory.UIMetadata.DisplayName;
                    var assetCategoryListPresenter = _navigationService.AssetCategoryListPresenters.Where(p => p.Metadata.Identifier == parentCategory.Identifier).FirstOrDefault();
                    // Asset id and name come from the category list presenter's loaded rows,
                    // matched on uniqueID.
                    DataRow drParent = assetCategoryListPresenter.Data.Rows.Cast<DataRow>().Where(r => r["uniqueID"].ToString() == parentUniqueID).FirstOrDefault();

                    parentAssetID = drParent["AssetID"].ToString();
                    parentAssetName = drParent["AssetName"].ToString();
                }
                else
                {
                    continue;
                }

                IAssetCategoryMetadata childCategory = _assetRegisterService.GetAssetCategoryByIdentifier(childIdentifier);
                if (childCategory == null)
                {
                    continue;
                }
                childCategoryDisplayName = childCategory.UIMetadata.DisplayName;
                var childAssetCategoryListPresenter = _navigationService.AssetCategoryListPresenters.Where(p => p.Metadata.Identifier == childCategory.Identifier).FirstOrDefault();
                DataRow drChild = childAssetCategoryListPresenter.Data.Rows.Cast<DataRow>().Where(r => r["uniqueID"].ToString() == childUniqueID).FirstOrDefault();
                childAssetID = drChild["AssetID"].ToString();
                childAssetName = drChild["AssetName"].ToString();

                // The local vertices list holds one Vertex per category identifier and unique id,
                // so every link touching an asset reuses the same object.
                Vertex parentVertex =
                    vertices.FirstOrDefault(
                        v => v.CategoryIdentifier == parentIdentifier && v.UniqueID == parentUniqueID);
                Vertex childVertex =
                    vertices.FirstOrDefault(v => v.CategoryIdentifier == childIdentifier && v.UniqueID == childUniqueID);

                if (parentVertex == null)
                {
                    parentVertex = new Vertex(parentAssetName, parentAssetID, parentIdentifier, parentUniqueID,
                                              parentCategoryDisplayName);

                    vertices.Add(parentVertex);
                }

                if (childVertex == null)
                {
                    childVertex = new Vertex(childAssetName, childAssetID, childIdentifier, childUniqueID,
                                             childCategoryDisplayName);

                    vertices.Add(childVertex);
                }

                if (recursionStack == null)
                {
                    _graph.AddVertex(parentVertex);
                    _graph.AddVertex(childVertex);
                    _graph.AddEdge(new Edge(parentVertex, childVertex));
                }
                else
                {
                    Vertex newParent = null;
                    Vertex newChild = null;
                    // A vertex joins the graph only if its key is on the cycle stack. Looking it
                    // up in _graph first keeps it from being added twice.
                    if (recursionStack.Contains(parentVertex.CategoryIdentifier + parentVertex.UniqueID))
                    {
                        newParent = _graph.Vertices.FirstOrDefault(
                            v => v.CategoryIdentifier == parentVertex.CategoryIdentifier && v.UniqueID == parentVertex.UniqueID);

                        if (newParent == null)
                        {
                            _graph.AddVertex(parentVertex);
                            newParent = parentVertex;
                        }
                    }
                    if (recursionStack.Contains(childVertex.CategoryIdentifier + childVertex.UniqueID))
                    {
                        newChild = _graph.Vertices.FirstOrDefault(
                            v => v.CategoryIdentifier == childVertex.CategoryIdentifier && v.UniqueID == childVertex.UniqueID);

                        if (newChild == null)
                        {
                            _graph.AddVertex(childVertex);
                            newChild = childVertex;
                        }
                    }
                    // An edge is drawn only when both ends are on the stack. In the A->B, B->C,
                    // C->B example, A->B is skipped while B->C and C->B are drawn.
                    if (newParent != null && newChild != null)
                    {
                        _graph.AddEdge(new Edge(newParent, newChild));
                    }
                }
            }
        }

        #endregion

        #region Private/Public Methods

        public void ShowCircularView(Form parentForm)
        {
            // The dialog is modal, so Close runs only after the user dismisses it.
            var view = new CircularDependencyView(this);
            view.ShowDialog(parentForm);
            view.Close();
        }

        /// <summary>
        /// Returns false and touches nothing when no edges were deleted.
        /// </summary>
        public bool SaveChanges(List<Edge> deletedEdges)
        {
            if (deletedEdges != null && deletedEdges.Count > 0)
            {
                foreach (Edge e in deletedEdges)
                {
                    // Rows are looked up by both ends' category identifier and unique id. The ids
                    // go through int.Parse, which throws on a non-numeric id, and an edge with no
                    // matching row is skipped.
                    AssetAssociationDataSet.SubAssetsRow row = AssociationsTable.Find(e.Source.CategoryIdentifier, int.Parse(e.Source.UniqueID), e.Target.CategoryIdentifier, int.Parse(e.Target.UniqueID), 0);
                    if (row != null)
                    {
                        row.Delete();
                    }
                }
                // Pending deletions are written to the database in one Update after the loop.
                AssociationsTable.Update();
            }
            else
            {
                return false;
            }
            return true;
        }

        public void GenerateFullGraph()
        {
            // Passing null makes GenerateGraph add every link rather than only those on a cycle.
            GenerateGraph(null);
        }

        #endregion
    }
}
