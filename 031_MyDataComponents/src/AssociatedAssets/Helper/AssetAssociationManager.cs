/*
 * Records parent-to-child links between assets as rows of a SubAssets table, which sits in a data
 * set that is created lazily and kept for the life of the manager. Associate fills the whole
 * table, adds rows for new pairs, checks every submitted pair for a cycle by walking up through
 * parents, and saves only when no cycle is found. Unassociate and AlreadyAssociated load just the
 * rows that match each pair, then look them up with Find. All of these methods share the one
 * cached data set, so each call works on whatever rows the previous load left in it.
 */
using System.Linq;
using System.Transactions;
using Cysalix.Data.Database;
using System.Collections.Generic;
using System.Data.Common;
using MyData.Components.Helper;
using Cysalix.Data;
using System;
using log4net;
using DataRow = System.Data.DataRow;

namespace MyData.Components.AssociatedAssets.Helper
{
    /// <summary>
    /// Holds one cached data set per instance, so an instance should not be shared by calls running
    /// at the same time.
    /// </summary>
    public class AssetAssociationManager : IAssetAssociationManager, Cysalix.Data.Database.IDBFactory
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(AssetAssociationManager));
        /// <summary>
        /// Created on first use through the AssetAssociationDataSet property; read this field
        /// directly only in the finalizer.
        /// </summary>
        private AssetAssociationDataSet _assetAssociationDataSet;

        public AssetAssociationManager(IDatabaseService databaseService)
        {
            // A null service is rejected with ArgumentException rather than ArgumentNullException,
            // so callers catching by type should expect that.
            if (databaseService == null) throw new ArgumentException("Databaser service can not be null", nameof(databaseService));
            DatabaseService = databaseService;
        }

        /// <summary>
        /// Runs only when the garbage collector finalizes the manager; it disposes the cached data
        /// set and then requests a full collection.
        /// </summary>
        ~AssetAssociationManager()
        {
            if (_assetAssociationDataSet != null)
                _assetAssociationDataSet.Dispose();
            _assetAssociationDataSet = null;
            GC.Collect();
        }

        private AssetAssociationDataSet AssetAssociationDataSet
        {
            get
            {
                if (_assetAssociationDataSet != null)
                {
                    return _assetAssociationDataSet;
                }
                _assetAssociationDataSet = new AssetAssociationDataSet();
                // The service is copied into the table only when the data set is first built, so
                // assigning DatabaseService later does not reach a data set that already exists.
                _assetAssociationDataSet.SubAssets.DatabaseService = DatabaseService;
                return _assetAssociationDataSet;
            }
        }

        public IDatabaseService DatabaseService { get; set; }

        public bool AlreadyAssociated(AssociationPair associationPair)
        {
            // An invalid pair is reported as not associated, and it never touches the database.
            if (!associationPair.IsValid) return false;
            // Loading the rows that match this parent and child comes before Find, because Find
            // only searches rows already in the table.
            AssetAssociationDataSet.SubAssets.LoadAssetAssociationForParams(associationPair.Parent.AssetCategoryName, associationPair.Parent.AssetUniqueId, associationPair.Child.AssetCategoryName, associationPair.Child.AssetUniqueId);
            var row = AssetAssociationDataSet.SubAssets.Find(associationPair.Parent.AssetCategoryName, associationPair.Parent.AssetUniqueId, associationPair.Child.AssetCategoryName, associationPair.Child.AssetUniqueId, (int)associationPair.Type);
            return row != null;
        }

        public IEnumerable<DataRow> LoadAssetAssociationsForCategory(string categoryName)
        {
            AssetAssociationDataSet.SubAssets.LoadAssetAssociationByCategory(categoryName);
            // Returns the table's own rows, which the next load on this manager replaces or
            // extends.
            return AssetAssociationDataSet.SubAssets.Rows.Cast<DataRow>();
        }

        public void RefreshData()
        {
            AssetAssociationDataSet.SubAssets.Fill();
        }


        #region Manage Associations

        /// <summary>
        /// Inserts a single sub-asset relationship.
        /// </summary>
        /// <param name="associationPair">The single relationship.</param>
        /// <param name="connection">The database connection.</param>
        /// <exception cref="Exception">Thrown if a database error occurs.</exception>
        /// <exception cref="CircularReferenceException">Thrown if a circular relationship is created.</exception>
        public void Associate(AssociationPair associationPair, DbConnection connection = null)
        {
            Associate(new[] { associationPair }, connection);
        }

        /// <summary>
        /// Inserts a new sub-asset relationship.
        /// </summary>
        /// <param name="associationPairs">The relationships to save.</param>
        /// <param name="connection">The database connection.</param>
        /// <exception cref="Exception">Thrown if a database error occurs.</exception>
        /// <exception cref="CircularReferenceException">Thrown if a circular relationship is created.</exception>
        public void Associate(IEnumerable<AssociationPair> associationPairs, DbConnection connection = null)
        {
            // Create dictionary of relations, with 'Parent->Child' builders

            var relations = new List<string>();
            // Maps each relation key added in this call to its new row, so that only rows created
            // here are taken out again when a cycle is found.
            var assetToRowLookup = new Dictionary<string, DataRow>();

            // Every stored association is loaded, because the cycle check below needs the full
            // graph and not just the rows for the submitted pairs.
            AssetAssociationDataSet.SubAssets.Fill(connection);

            // Each node is written as category name followed by unique id, so a row Pump/7 to
            // Valve/12 becomes "Pump7->Valve12"; new rows below use the same format.
            for (var index = 0; index < AssetAssociationDataSet.SubAssets.Rows.Count; index++)
            {
                var parent = AssetAssociationDataSet.SubAssets.Rows[index]["parentName"] +
                             AssetAssociationDataSet.SubAssets.Rows[index]["parentUniqueID"].ToString();
                var child = AssetAssociationDataSet.SubAssets.Rows[index]["childName"] +
                            AssetAssociationDataSet.SubAssets.Rows[index]["childUniqueID"].ToString();

                relations.Add(parent + "->" + child);
            }

            // The pairs are enumerated again by the recursion test below, so the sequence passed
            // in must yield the same items when read twice.
            foreach (var associationPair in associationPairs)
            {
                // Any validation message aborts the whole batch before anything is saved.
                var message = associationPair.Validate();
                if (!String.IsNullOrEmpty(message))
                {
                    throw new Exception(message);
                }

                // A pair already stored with the same type is skipped, yet the recursion test
                // below still examines it.
                var row = AssetAssociationDataSet.SubAssets.Find(associationPair.Parent.AssetCategoryName, associationPair.Parent.AssetUniqueId, associationPair.Child.AssetCategoryName, associationPair.Child.AssetUniqueId, (int)associationPair.Type);
                if (row != null) continue;
                var newRow = AssetAssociationDataSet.SubAssets.NewSubAssetsRow();
                newRow.BeginEdit();
                newRow.parentName = associationPair.Parent.AssetCategoryName;
                newRow.parentUniqueID = associationPair.Parent.AssetUniqueId;
                newRow.childName = associationPair.Child.AssetCategoryName;
                newRow.childUniqueID = associationPair.Child.AssetUniqueId;
                newRow.type = (int)associationPair.Type;
                newRow.associationDate = associationPair.AssociationDate;
                // Only split associations store a split percentage; other types leave that column
                // unset.
                if (associationPair.Type == AssociationType.AssetSplit)
                {
                    newRow.splitPercentage = associationPair.SplitPercentage;
                }
                newRow.EndEdit();
                AssetAssociationDataSet.SubAssets.Rows.Add(newRow);

                // Push unique key-value pair to lookup dictionary, and to the relations list

                var relationKey = newRow.parentName + newRow.parentUniqueID + "->" + newRow.childName + newRow.childUniqueID;
                // Adding the same relation key twice in one call makes Dictionary.Add throw
                // ArgumentException.
                assetToRowLookup.Add(relationKey, newRow);
                relations.Add(relationKey);
            }

            // Test for recursion

            var invalidItems = new Dictionary<int, string>();

            // Each pair is checked on a fresh copy of the relation list and a fresh stack,
            // starting from its child and walking up through its parents.
            foreach (var associationPair in associationPairs.Where(
                associationPair => IsRecursive(relations.ToArray(),
                    associationPair.Child.AssetCategoryName + associationPair.Child.AssetUniqueId,
                    new Stack<string>())))
            {
                // Invalid items are keyed by unique id alone, so when two categories share an id
                // only the first category is kept.
                if (!invalidItems.ContainsKey(associationPair.Child.AssetUniqueId))
                    invalidItems.Add(associationPair.Child.AssetUniqueId,
                        associationPair.Child.AssetCategoryName);

                var relation = associationPair.Parent.AssetCategoryName +
                               associationPair.Parent.AssetUniqueId + "->" +
                               associationPair.Child.AssetCategoryName +
                               associationPair.Child.AssetUniqueId;

                // Removing the offending relation keeps it out of the checks for the pairs that
                // come after it.
                relations.Remove(relation);
                DataRow newRow;
                if (assetToRowLookup.TryGetValue(relation, out newRow))
                    AssetAssociationDataSet.SubAssets.Rows.Remove(newRow);
            }

            // Rows that passed the check are not saved when any pair fails, because the exception
            // leaves the method before Update runs.
            if (invalidItems.Count > 0)
            {
                var invalidDetailString = invalidItems
                    .Where(invalidItem => invalidItem.Value.ToString().Equals(bool.TrueString, StringComparison.CurrentCultureIgnoreCase))
                    .Aggregate(String.Empty, (current, invalidItem) => current + string.Format("{0}{1}", invalidItem.Key, Environment.NewLine));

                if (!string.IsNullOrEmpty(invalidDetailString))
                {
                    Logger.ErrorFormat(invalidDetailString);
                }

                // Groups the failing ids by category name, giving one CircularReferenceInfo for
                // each category.
                throw new CircularReferenceException(
                    (from categoryIdentifier in invalidItems
                     group categoryIdentifier by categoryIdentifier.Value
                         into circularRelation
                         select new CircularReferenceException.CircularReferenceInfo(circularRelation.Key,
                             circularRelation.Select(item => item.Key).ToArray())).ToList());
            }

            // The changes are saved on the caller's connection, which may be null.
            AssetAssociationDataSet.SubAssets.Update(connection);
        }

        /// <summary>
        /// Removes all items from the relationship that match the pattern specified by the <paramref name="associationPair"/>.
        /// </summary>
        /// <remarks>Calling <see cref="Unassociate(AssociationPair)"/> automatically
        /// calls <see cref="AssetAssociationDataSet.SubAssets.Update()"/>.</remarks>
        /// <param name="associationPair">The relationship to remove. All properties must be set.</param>
        public void Unassociate(AssociationPair associationPair)
        {
            Unassociate(new[] { associationPair });
        }

        /// <summary>
        /// Removes all items from the relationship that match each pattern specified by the <paramref name="associationPairs"/>.
        /// </summary>
        /// <remarks>Calling <see cref="Unassociate(System.Collections.Generic.IEnumerable{AssociationPair})"/> automatically
        /// calls <see cref="AssetAssociationDataSet.SubAssets.Update()"/>.</remarks>
        /// <param name="associationPairs">The relationships to remove, each pattern must have all properties set.</param>
        public void Unassociate(IEnumerable<AssociationPair> associationPairs)
        {
            // Each pair triggers its own load and lookup, and a pair with no stored row is skipped
            // without error.
            foreach (var associationPair in associationPairs)
            {
                AssetAssociationDataSet.SubAssets.LoadAssetAssociationForParams(associationPair.Parent.AssetCategoryName, associationPair.Parent.AssetUniqueId, associationPair.Child.AssetCategoryName, associationPair.Child.AssetUniqueId);
                var row = AssetAssociationDataSet.SubAssets.Find(associationPair.Parent.AssetCategoryName, associationPair.Parent.AssetUniqueId, associationPair.Child.AssetCategoryName, associationPair.Child.AssetUniqueId, (int)associationPair.Type);
                if (row == null) continue;
                // Delete only marks the row; the database row is removed by the Update call after
                // the loop.
                row.Delete();
            }
            // Saves every pending deletion at once, without a connection argument, unlike
            // Associate.
            AssetAssociationDataSet.SubAssets.Update();
        }

        /// <summary>
        /// Checks if the path specified by the <paramref name="child"/> and <paramref name="parentStack"/> results
        /// in recursion.
        /// </summary>
        private bool IsRecursive(IEnumerable<string> relations, string child, Stack<string> parentStack)
        {
            // A node that is already on the path means the walk has come back to it. For example,
            // with "Valve12->Pump7" stored and "Pump7->Valve12" added, starting at Valve12 the
            // walk goes to Pump7 and then back to Valve12, which returns true.
            if (parentStack.Contains(child)) { return true; }
            // Finds every relation whose child is this node; the text before the arrow in each one
            // is a parent to visit next.
            var items = relations.Where(r => r.EndsWith("->" + child)).ToArray();
            // A node with no parents ends this branch without a cycle.
            if (items.Length == 0) return false;
            foreach (var item in items)
            {
                var index = item.IndexOf("->", StringComparison.CurrentCultureIgnoreCase);
                parentStack.Push(child);
                // Depth-first: it stops on the first cycle without popping, which is harmless
                // because each call from Associate passes a new stack.
                if (IsRecursive(relations, item.Substring(0, index), parentStack)) return true;
                // Popping after a clean branch lets a sibling parent be walked without treating
                // this node as still on its path.
                parentStack.Pop();
            }
            return false;
        }

        #endregion Manage Associations
    }

}
