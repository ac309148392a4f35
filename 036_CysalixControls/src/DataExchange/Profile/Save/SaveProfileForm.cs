/*
 * Collects a folder, a file name and a description, and writes MappingDetails to the combined path
 * through ProfileHelper.SaveProfile. The folder field is read-only and changes only through a
 * folder dialog. AllowChangeUIChangeProfilePath can disable that dialog. The form returns OK only
 * after a successful save, and Cancel closes it without writing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Cysalix.DataExchange.Core;
using Cysalix.DataExchange.Core.Util;
using DevExpress.XtraEditors;

namespace Cysalix.Controls.DataExchange.Profile.Save
{
    /// <summary>
    /// Saves the mappings as a profile: a file name in the profile folder (the folder may be
    /// changed only when that is allowed) and a description. Save writes the file and closes.
    /// </summary>
    public class SaveProfileForm : XtraForm
    {
        private readonly ButtonEdit folderPathTB;
        private readonly TextEdit fileNameTB;
        private readonly TextEdit descriptionTB;
        /// <summary>
        /// Starts true, so the folder button works until the property is set to false.
        /// </summary>
        private bool allowChangeUIChangeProfilePath = true;

        public SaveProfileForm()
        {
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            folderPathTB = new ButtonEdit { Dock = DockStyle.Fill, Name = "folderPathTB" };
            // Read-only, so the folder is changed only through the button or the FolderPath
            // property.
            folderPathTB.Properties.ReadOnly = true;
            folderPathTB.ButtonClick += folderPathTB_ButtonClick;
            fileNameTB = new TextEdit { Dock = DockStyle.Fill, Name = "fileNameTB" };
            descriptionTB = new TextEdit { Dock = DockStyle.Fill, Name = "descriptionTB" };
            layout.Controls.Add(new LabelControl { Text = "Folder:" }, 0, 0);
            layout.Controls.Add(folderPathTB, 1, 0);
            layout.Controls.Add(new LabelControl { Text = "File name:" }, 0, 1);
            layout.Controls.Add(fileNameTB, 1, 1);
            layout.Controls.Add(new LabelControl { Text = "Description:" }, 0, 2);
            layout.Controls.Add(descriptionTB, 1, 2);

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            var cancelButton = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Name = "cancelButton" };
            var saveButton = new SimpleButton { Text = "Save", Name = "saveButton" };
            saveButton.Click += saveButton_Click;
            buttons.Controls.AddRange(new Control[] { cancelButton, saveButton });

            Controls.Add(layout);
            Controls.Add(buttons);
            AcceptButton = saveButton;
            CancelButton = cancelButton;
            ClientSize = new Size(420, 140);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Save profile";
        }

        /// <summary>
        /// Kept out of the designer's property grid and its generated code. It is set by the caller
        /// before the dialog is shown.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MappingDetails MappingDetails { get; set; }

        public string FolderPath
        {
            get { return folderPathTB.Text; }
            // Null is stored as an empty string.
            set { folderPathTB.Text = value ?? string.Empty; }
        }

        public bool AllowChangeUIChangeProfilePath
        {
            get { return allowChangeUIChangeProfilePath; }
            set
            {
                allowChangeUIChangeProfilePath = value;
                // Disables the editor's first button, and the click handler also checks the flag.
                folderPathTB.Properties.Buttons[0].Enabled = value;
            }
        }

        /// <summary>
        /// The file the profile is saved to.
        /// </summary>
        public string FilePath
        {
            // The file name is trimmed and joined to the folder, then passed through
            // CorrectProfileFileName. For example, a folder of C:\Profiles and a name of " orders
            // " give C:\Profiles\orders before that correction.
            get { return Cysalix.DataExchange.Core.Profile.CorrectProfileFileName(Path.Combine(FolderPath, fileNameTB.Text.Trim())); }
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            // An empty or blank name only warns, and the form stays open.
            if (string.IsNullOrEmpty(fileNameTB.Text.Trim()))
            {
                XtraMessageBox.Show(this, "Please enter a file name.", "Save profile", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                // The description is saved as typed, without trimming.
                ProfileHelper.SaveProfile(MappingDetails, FilePath, descriptionTB.Text);
            }
            catch (Exception ex)
            {
                // A failure shows the exception message and keeps the form open with its inputs
                // intact.
                XtraMessageBox.Show(this, ex.Message, "Unable to save the profile", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The Save button has no DialogResult of its own, so the modal form closes only here,
            // after a successful write.
            DialogResult = DialogResult.OK;
        }

        private void folderPathTB_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Ignores clicks while changing the folder is not allowed.
            if (!AllowChangeUIChangeProfilePath) return;
            using (var dialog = new FolderBrowserDialog { SelectedPath = FolderPath })
            {
                // A cancelled dialog leaves the folder unchanged.
                if (dialog.ShowDialog(this) == DialogResult.OK) FolderPath = dialog.SelectedPath;
            }
        }
    }
}
