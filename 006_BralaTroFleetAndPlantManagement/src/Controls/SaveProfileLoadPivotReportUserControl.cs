/*
 * Lets a user store a grid's layout under a typed name and restore it later. The host sets
 * GridControl, ReportFolderPath, ReportListName and ReportType before use. The buttons read the
 * combo box text: SaveProfile writes the main view's layout to that name's file and refreshes the
 * list, and LoadProfile restores the layout from the file. The combo box is filled from the
 * folder's files on load and again after every save.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;

namespace MyData.FleetAndPlantManagement.Controls
{
    /// <summary>
    /// Saves a report grid's layout (columns, order, filters) as a named profile and loads it back:
    /// one file a profile, "name.ReportType.xml", in ReportFolderPath\ReportListName.
    /// </summary>
    public class SaveProfileLoadPivotReportUserControl : XtraUserControl
    {
        private readonly ComboBoxEdit profileComboBox;

        public SaveProfileLoadPivotReportUserControl()
        {
            profileComboBox = new ComboBoxEdit { Name = "profileComboBox", Width = 200 };
            var loadButton = new SimpleButton { Text = "Load Profile", Name = "loadButton" };
            // The text is taken at click time, so a typed name works as well as a picked one.
            loadButton.Click += (sender, e) => LoadProfile(profileComboBox.Text);
            var saveButton = new SimpleButton { Text = "Save Profile", Name = "saveButton" };
            saveButton.Click += (sender, e) => SaveProfile(profileComboBox.Text);
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill };
            panel.Controls.AddRange(new Control[] { new Label { Text = "Profile", AutoSize = true }, profileComboBox, loadButton, saveButton });
            Controls.Add(panel);
        }

        /// <summary>The report's title, shown in the profile messages.</summary>
        public string FormName { get; set; }
        public string ReportFolderPath { get; set; }
        public string ReportListName { get; set; }
        public string ReportType { get; set; }
        public GridControl GridControl { get; set; }

        private string ProfileFolder
        {
            // Null folder or list names are replaced before Path.Combine, which throws on null.
            get { return Path.Combine(ReportFolderPath ?? string.Empty, ReportListName ?? string.Empty); }
        }

        private string ProfileFile(string name)
        {
            // For example, the name Monthly with ReportType Pivot gives the file Monthly.Pivot.xml
            // inside ProfileFolder.
            return Path.Combine(ProfileFolder, name + "." + ReportType + ".xml");
        }

        /// <summary>The names of the profiles saved for this report.</summary>
        public string[] ProfileNames
        {
            get
            {
                // A folder not yet created, as before the first save, yields no profiles instead
                // of an exception.
                if (!Directory.Exists(ProfileFolder)) return new string[0];
                var suffix = "." + ReportType + ".xml";
                // Matches only this ReportType's files and cuts the suffix back off, so
                // Monthly.Pivot.xml is listed as Monthly; the names come back sorted.
                return Directory.GetFiles(ProfileFolder, "*" + suffix).Select(Path.GetFileName)
                    .Select(file => file.Substring(0, file.Length - suffix.Length)).OrderBy(name => name).ToArray();
            }
        }

        public void SaveProfile(string name)
        {
            // Rejects a missing grid, an empty name, or a name with characters a file name cannot
            // hold, before any file is touched.
            if (GridControl == null || string.IsNullOrEmpty(name) || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                XtraMessageBox.Show(this, "Enter a profile name that can be a file name.", FormName);
                return;
            }
            // Creates the folder on the first save and does nothing when it already exists.
            Directory.CreateDirectory(ProfileFolder);
            GridControl.MainView.SaveLayoutToXml(ProfileFile(name));
            RefreshProfiles();
        }

        public void LoadProfile(string name)
        {
            if (GridControl == null || string.IsNullOrEmpty(name) || !File.Exists(ProfileFile(name)))
            {
                XtraMessageBox.Show(this, string.Format("There is no profile '{0}'.", name), FormName);
                return;
            }
            GridControl.MainView.RestoreLayoutFromXml(ProfileFile(name));
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Filling the list on load rather than in the constructor lets the host set the folder
            // and report type first.
            RefreshProfiles();
        }

        private void RefreshProfiles()
        {
            // Clearing first keeps a re-saved profile from appearing twice.
            profileComboBox.Properties.Items.Clear();
            foreach (var name in ProfileNames) profileComboBox.Properties.Items.Add(name);
        }
    }
}
