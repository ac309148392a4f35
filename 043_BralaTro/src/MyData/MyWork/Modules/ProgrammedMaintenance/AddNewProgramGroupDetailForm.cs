/*
 * Collects a name and a description in a dialog and, on OK, creates and commits a new
 * MaintenanceProgramGroup for the asset category the form was opened with. The constructor hands
 * the two editors and the OK handler to ProgramGroupFormLayout.Build, which lays them out and
 * wires the buttons. OkClick then calls Save, which trims the name, rejects a blank one and
 * otherwise saves the group in its own unit of work. The saved group is left in ProgramGroup for
 * the caller to read after the dialog closes with OK.
 */
using System;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Modules.ProgrammedMaintenance
{
    /// <summary>
    /// Asks for the name and description of a new maintenance program group of an asset category
    /// and saves it; OK once it is saved.
    /// </summary>
    public class AddNewProgramGroupDetailForm : XtraForm
    {
        /// <summary>
        /// Category stamped on every group this dialog saves; it is fixed for the form's lifetime.
        /// </summary>
        private readonly string _assetCategory;
        private readonly TextEdit _nameTextEdit = new TextEdit { Name = "nameTextEdit" };
        private readonly MemoEdit _descriptionMemoEdit = new MemoEdit { Name = "descriptionMemoEdit" };

        public AddNewProgramGroupDetailForm(string assetCategory)
        {
            _assetCategory = assetCategory;
            Text = "New Program Group";
            // The editors are created by the field initialisers before this runs, so Build can
            // dock and add them; it wires OkClick to the OK button, and Cancel closes with
            // DialogResult.Cancel.
            ProgramGroupFormLayout.Build(this, _nameTextEdit, _descriptionMemoEdit, OkClick);
        }

        /// <summary>The group saved, or null until OK.</summary>
        public MaintenanceProgramGroup ProgramGroup { get; private set; }

        public string GroupName
        {
            get { return _nameTextEdit.Text; }
            set { _nameTextEdit.Text = value; }
        }

        public string GroupDescription
        {
            get { return _descriptionMemoEdit.Text; }
            set { _descriptionMemoEdit.Text = value; }
        }

        /// <summary>Saves the group; false (and nothing saved) when it has no name.</summary>
        public bool Save()
        {
            // Null counts as empty and surrounding spaces are dropped: "  Pumps " is saved as
            // "Pumps", while "   " trims to length 0 and is rejected.
            string name = (GroupName ?? string.Empty).Trim();
            if (name.Length == 0) return false;
            // A new unit of work for each save, disposed at the end of the block, so only the new
            // group is committed through it.
            using (var unitOfWork = new UnitOfWork())
            {
                var group = new MaintenanceProgramGroup(unitOfWork)
                {
                    AssetCategory = _assetCategory,
                    Name = name,
                    Description = GroupDescription
                };
                group.Save();
                // Nothing reaches the database until CommitChanges, and ProgramGroup is set only
                // after it returns, so an exception here leaves ProgramGroup null.
                unitOfWork.CommitChanges();
                ProgramGroup = group;
            }
            return true;
        }

        private void OkClick(object sender, EventArgs e)
        {
            // On a blank name DialogResult is left unchanged, so the dialog stays open for the
            // user to correct it.
            if (!Save())
            {
                XtraMessageBox.Show(this, "Please enter the group's name.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Setting DialogResult closes the modal dialog; the caller reads ProgramGroup after
            // this.
            DialogResult = DialogResult.OK;
        }
    }

    /// <summary>
    /// The name and description editors with OK and Cancel of the program group dialogs.
    /// </summary>
    internal static class ProgramGroupFormLayout
    {
        /// <summary>
        /// Lays out a two-column table (a 90-pixel label column, the rest for the editor) with a
        /// 30-pixel name row and a description row that takes the remaining height, above a strip
        /// of OK and Cancel buttons. descriptionEdit may be null, in which case only the name row
        /// is filled.
        /// </summary>
        internal static void Build(Form form, TextEdit nameEdit, MemoEdit descriptionEdit, EventHandler ok)
        {
            form.Size = new System.Drawing.Size(420, 260);
            form.StartPosition = FormStartPosition.CenterParent;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 2, Padding = new Padding(6) };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            table.RowStyles.Add(new RowStyle(SizeType.Absolute, 30));
            table.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            table.Controls.Add(new LabelControl { Text = "Name:" }, 0, 0);
            nameEdit.Dock = DockStyle.Fill;
            table.Controls.Add(nameEdit, 1, 0);
            if (descriptionEdit != null)
            {
                table.Controls.Add(new LabelControl { Text = "Description:" }, 0, 1);
                descriptionEdit.Dock = DockStyle.Fill;
                table.Controls.Add(descriptionEdit, 1, 1);
            }
            var okButton = new SimpleButton { Text = "OK", Name = "okButton" };
            okButton.Click += ok;
            // Only Cancel carries a DialogResult; OK closes the form only when the ok handler sets
            // DialogResult itself.
            var cancelButton = new SimpleButton { Text = "Cancel", Name = "cancelButton", DialogResult = DialogResult.Cancel };
            // RightToLeft flow puts the first control added at the right edge: Cancel sits
            // rightmost, with OK to its left.
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(cancelButton);
            buttons.Controls.Add(okButton);
            // The table is added before the bottom-docked button strip; WinForms docks from the
            // back of the z-order, so the strip claims the bottom first and the Fill table takes
            // what remains.
            form.Controls.Add(table);
            form.Controls.Add(buttons);
            // Enter raises the OK button's click handler, and Escape closes the form with Cancel.
            form.AcceptButton = okButton;
            form.CancelButton = cancelButton;
        }
    }
}
