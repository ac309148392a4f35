using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MyData.Core.IRIS
{
    /// <summary>
    /// Preview of an IRIS import: the lines that can be imported and the lines that cannot, with
    /// their reasons. Save confirms the import (isSaveClick); Cancel leaves it.
    /// </summary>
    public class ImportResultForm : XtraForm
    {
        /// <summary>
        /// True once the user confirmed the import with Save.
        /// </summary>
        public bool isSaveClick;

        private readonly ListBox validListBox = new ListBox { Dock = DockStyle.Fill, Name = "validListBox" };
        private readonly ListView invalidListView = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, Name = "invalidListView" };

        public ImportResultForm(IEnumerable<string> validData, IEnumerable<InvalidField> invalidData)
        {
            Text = "Import";
            Width = 640;
            Height = 480;
            StartPosition = FormStartPosition.CenterParent;

            var valid = validData.ToList();
            var invalid = invalidData.ToList();
            validListBox.Items.AddRange(valid.Cast<object>().ToArray());
            invalidListView.Columns.Add("Line", 300);
            invalidListView.Columns.Add("Reason", 300);
            invalidListView.Items.AddRange(invalid.Select(field => new ListViewItem(new[] { field.RawDatum, field.Reason })).ToArray());

            var tabs = new TabControl { Dock = DockStyle.Fill };
            tabs.TabPages.Add(new TabPage(string.Format("Imported ({0})", valid.Count)) { Controls = { validListBox } });
            tabs.TabPages.Add(new TabPage(string.Format("Not imported ({0})", invalid.Count)) { Controls = { invalidListView } });

            // Nothing can be saved when no line is valid.
            var saveButton = new SimpleButton { Text = "Save", Name = "saveButton", Enabled = valid.Count > 0, DialogResult = DialogResult.OK };
            saveButton.Click += (sender, e) => isSaveClick = true;
            var cancelButton = new SimpleButton { Text = "Cancel", Name = "cancelButton", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.AddRange(new Control[] { cancelButton, saveButton });

            Controls.Add(tabs);
            Controls.Add(buttons);
            AcceptButton = saveButton;
            CancelButton = cancelButton;
        }

        public string Title
        {
            get { return Text; }
            set { Text = value; }
        }
    }
}
