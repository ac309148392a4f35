using System;
using System.Drawing;
using System.Windows.Forms;
using Cysalix.Data.ComboBox.Data;
using DevExpress.XtraEditors;

namespace Cysalix.Controls.ComboBox
{
    /// <summary>
    /// Asks for one value of a combo box collection: a new value, or the new text of an existing
    /// item. OK is accepted only for a value the collection takes (not empty, not already there,
    /// not longer than its values may be); the collection itself is not changed here.
    /// </summary>
    public class EditComboBoxItemValueForm : XtraForm
    {
        private readonly IComboBoxItemCollection collection;
        private readonly ComboBoxRowItem item;
        private readonly TextEdit valueTB;

        public EditComboBoxItemValueForm(IComboBoxItemCollection collection)
            : this(collection, null)
        {
        }

        public EditComboBoxItemValueForm(IComboBoxItemCollection collection, ComboBoxRowItem item)
        {
            this.collection = collection;
            this.item = item;
            valueTB = new TextEdit { Dock = DockStyle.Top, Name = "valueTB", Text = item == null ? string.Empty : item.Value };
            valueTB.Properties.MaxLength = collection.MaxValueLength;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            var cancelButton = new SimpleButton { Text = "Cancel", Name = "cancelButton", DialogResult = DialogResult.Cancel };
            var okButton = new SimpleButton { Text = "OK", Name = "okButton" };
            okButton.Click += delegate { accept(); };
            buttons.Controls.Add(cancelButton);
            buttons.Controls.Add(okButton);
            Controls.Add(valueTB);
            Controls.Add(buttons);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new Size(300, 60);
            StartPosition = FormStartPosition.CenterParent;
            Text = item == null ? "Add value" : "Edit value";
        }

        public string TextValue
        {
            get { return valueTB.Text.Trim(); }
        }

        private void accept()
        {
            bool valid = item == null ? collection.CanAdd(TextValue) : collection.CanEdit(item.Value, TextValue);
            if (!valid || TextValue.Length == 0)
            {
                XtraMessageBox.Show(this, string.Format("'{0}' can not be used as a value.", TextValue), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
