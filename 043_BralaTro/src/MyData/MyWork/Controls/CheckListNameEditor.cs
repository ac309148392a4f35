/*
 * A small fixed-size dialog that asks for one name; the title comes from the editor type and the
 * field starts with the current value. OK is refused while the field is blank, so after
 * DialogResult.OK a caller always reads trimmed, non-empty text from NewValue.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MyData.MyWork.Controls
{
    /// <summary>
    /// Asks for the name of a new or renamed checklist, defect group or defect item; OK gives it
    /// as NewValue (trimmed, never empty).
    /// </summary>
    public class CheckListNameEditor : XtraForm
    {
        private readonly TextEdit nameTextEdit = new TextEdit { Dock = DockStyle.Top, Name = "nameTextEdit" };

        public CheckListNameEditor(CheckListNameEditorType editorType, string currentValue)
        {
            // The title is picked by casting editorType to int, so Titles must stay in the same
            // order as the enum's values.
            Text = Titles[(int)editorType];
            ClientSize = new System.Drawing.Size(360, 100);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            nameTextEdit.Text = currentValue;
            nameTextEdit.Properties.MaxLength = 255;
            Controls.Add(nameTextEdit);
            // Added after the text box, the label docks first and sits above it.
            Controls.Add(new LabelControl { Text = "Name:", Dock = DockStyle.Top });
            var okButton = ListGridHelper.Button("OK", (sender, e) =>
            {
                if (string.IsNullOrWhiteSpace(nameTextEdit.Text)) return;
                NewValue = nameTextEdit.Text.Trim();
                DialogResult = DialogResult.OK;
            });
            var cancelButton = ListGridHelper.Button("Cancel", null);
            cancelButton.DialogResult = DialogResult.Cancel;
            ListGridHelper.AddButtons(this, cancelButton, okButton);
            AcceptButton = okButton;
            CancelButton = cancelButton;
        }

        private static readonly string[] Titles =
        {
            "Add Checklist", "Add Defect Group", "Add Defect Item", "Rename Checklist", "Rename Defect Group", "Rename Defect Item"
        };

        /// <summary>
        /// Null until OK succeeds, so a cancelled dialog leaves it null.
        /// </summary>
        public string NewValue { get; private set; }
    }
}
