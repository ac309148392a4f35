/*
 * Lists the name editor's modes: add or rename a checklist, defect group or defect item.
 */
using System.Windows.Forms;

namespace MyData.MyWork.Controls
{
    public enum CheckListNameEditorType
    {
        AddChecklist,
        AddDefectGroup,
        AddDefectItem,
        RenameCheckList,
        RenameDefectGroup,
        RenameDefectItem
    }
}
