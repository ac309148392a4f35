// Stand-in for DevExpress.XtraGrid.GridLevelNode and GridLevelNodeCollection: the level tree of a
// grid, naming the detail view pattern (LevelTemplate) shown for a relation of the master rows.
using System.Collections;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class GridLevelNode
    {
        public GridLevelNode()
        {
            Nodes = new GridLevelNodeCollection();
        }

        public BaseView LevelTemplate { get; set; }

        public string RelationName { get; set; }

        public GridLevelNodeCollection Nodes { get; private set; }
    }

    public class GridLevelNodeCollection : CollectionBase
    {
        public GridLevelNode this[int index]
        {
            get { return (GridLevelNode)List[index]; }
        }

        public GridLevelNode Add(GridLevelNode node)
        {
            List.Add(node);
            return node;
        }

        public void AddRange(GridLevelNode[] nodes)
        {
            foreach (var node in nodes) Add(node);
        }

        /// <summary>The node of a relation, searched through the whole tree.</summary>
        internal GridLevelNode Find(string relationName)
        {
            foreach (GridLevelNode node in List)
            {
                if (node.RelationName == relationName) return node;
                var inner = node.Nodes.Find(relationName);
                if (inner != null) return inner;
            }
            return null;
        }
    }
}
