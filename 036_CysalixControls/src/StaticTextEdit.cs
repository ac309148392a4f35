/*
 * Displays text in a borderless DevExpress text editor that the user cannot edit.
 */
using DevExpress.XtraEditors;

namespace Cysalix.Controls
{
    public class StaticTextEdit : TextEdit
    {
        public StaticTextEdit()
        {
            Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            Properties.ReadOnly = true;
        }
    }
}
