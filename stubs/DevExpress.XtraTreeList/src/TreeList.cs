// Stand-in for DevExpress.XtraTreeList.TreeList: the callers only name the type (an export button
// can be given one), so it is a plain tree view.
using System.Windows.Forms;

namespace DevExpress.XtraTreeList
{
    public class TreeList : TreeView
    {
    }
}
