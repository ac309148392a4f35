/*
 * Lists the profiles in the folder given by ProfilePath that ProfileHelper.CanLoadProfile accepts
 * for SourceType and TargetType. Each is shown as its file name, followed by its description when
 * it has one. Changing the path, either from code or through the folder dialog, reloads the list.
 * Changing the types does not, so callers set the types first or call RefreshProfiles afterwards.
 * Every change of selection raises FocusedProfileChanged, including the one made by a reload.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Cysalix.DataExchange.Core.Util;
using DevExpress.XtraEditors;
using log4net;

namespace Cysalix.Controls.DataExchange.Profile
{
    /// <summary>
    /// Lists the profiles saved in a folder that fit the current source and target types, with
    /// their file names and descriptions; the folder can be changed when that is allowed.
    /// </summary>
    public class SelectProfileUserControl : XtraUserControl, ISelectProfileView
    {
        /// <summary>
        /// Records profiles that fail to load, which are then left out of the list.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(typeof(SelectProfileUserControl));

        private readonly ButtonEdit profilePathTB;
        private readonly ListBox profilesList;
        /// <summary>
        /// Never null, because the setters store null as an empty string.
        /// </summary>
        private string sourceType = string.Empty;
        private string targetType = string.Empty;
        private bool allowUIChangeProfilePath = true;

        public event EventHandler FocusedProfileChanged;

        public SelectProfileUserControl()
        {
            profilePathTB = new ButtonEdit { Dock = DockStyle.Top, Name = "profilePathTB" };
            profilePathTB.Properties.ReadOnly = true;
            profilePathTB.ButtonClick += profilePathTB_ButtonClick;
            profilesList = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false, Name = "profilesList" };
            // Shows "file - description", or the file name alone when the description is empty.
            profilesList.Format += (sender, e) =>
            {
                var data = (DataObject)e.ListItem;
                e.Value = string.IsNullOrEmpty(data.Description) ? data.FileName : string.Format("{0} - {1}", data.FileName, data.Description);
            };
            // Also fires when PopulateData rebinds the list and selects the first entry.
            profilesList.SelectedIndexChanged += delegate { if (FocusedProfileChanged != null) FocusedProfileChanged(this, EventArgs.Empty); };
            Controls.Add(profilesList);
            Controls.Add(profilePathTB);
        }

        [DefaultValue("")]
        public string SourceType
        {
            get { return sourceType; }
            set { sourceType = value ?? string.Empty; }
        }

        [DefaultValue("")]
        public string TargetType
        {
            get { return targetType; }
            set { targetType = value ?? string.Empty; }
        }

        [DefaultValue("")]
        public string ProfilePath
        {
            get { return profilePathTB.Text; }
            set
            {
                // Returns early when the path is unchanged, so setting the same path does not
                // reload the list.
                if (profilePathTB.Text == (value ?? string.Empty)) return;
                profilePathTB.Text = value ?? string.Empty;
                PopulateData();
            }
        }

        [DefaultValue(true)]
        public bool AllowUIChangeProfilePath
        {
            get { return allowUIChangeProfilePath; }
            set
            {
                allowUIChangeProfilePath = value;
                // Disables the editor's first button, and the click handler also checks the flag.
                profilePathTB.Properties.Buttons[0].Enabled = value;
            }
        }

        [Browsable(false)]
        public Cysalix.DataExchange.Core.Profile SelectedProfile
        {
            get
            {
                // Null when nothing is selected, for example when the folder has no fitting
                // profile.
                var data = profilesList.SelectedItem as DataObject;
                return data == null ? null : data.Profile;
            }
        }

        public void RefreshProfiles()
        {
            PopulateData();
        }

        /// <summary>
        /// Lists again the profiles of the folder that fit the types. A profile that cannot be
        /// read is left out.
        /// </summary>
        public void PopulateData()
        {
            var profiles = new List<DataObject>();
            // A folder that does not exist gives an empty list.
            if (Directory.Exists(ProfilePath))
            {
                // Ensures a trailing separator, so that, for example, C:\Profiles becomes
                // C:\Profiles\ before it is passed to each DataObject.
                var folder = ProfilePath.EndsWith(Path.DirectorySeparatorChar.ToString()) ? ProfilePath : ProfilePath + Path.DirectorySeparatorChar;
                foreach (var file in ProfileHelper.GetProfileFiles(ProfilePath))
                {
                    try
                    {
                        // A failure while loading or checking one file is logged, and the loop
                        // goes on to the next file.
                        var profile = Cysalix.DataExchange.Core.Profile.Load(file);
                        if (ProfileHelper.CanLoadProfile(profile, SourceType, TargetType))
                            profiles.Add(new DataObject(file, profile, folder));
                    }
                    catch (Exception ex)
                    {
                        logger.Warn("Unable to read the profile " + file, ex);
                    }
                }
            }
            // Cleared first so the ListBox rebinds to the new list.
            profilesList.DataSource = null;
            profilesList.DataSource = profiles;
            // Selects the first profile, or nothing when the list is empty.
            profilesList.SelectedIndex = profiles.Count > 0 ? 0 : -1;
        }

        private void profilePathTB_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (!AllowUIChangeProfilePath) return;
            using (var dialog = new FolderBrowserDialog { SelectedPath = ProfilePath })
            {
                // The ProfilePath setter reloads the list when the chosen folder differs.
                if (dialog.ShowDialog(this) == DialogResult.OK) ProfilePath = dialog.SelectedPath;
            }
        }
    }
}
