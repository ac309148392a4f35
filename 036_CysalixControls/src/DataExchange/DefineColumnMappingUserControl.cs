/*
 * Holds one ColumnMappingTabUserControl for each table mapping in MappingDetails, each on its own
 * tab page, and pushes the shared DataFocus and IgnoreEmptyData settings to every tab. Setting a
 * different MappingDetails discards all tabs and builds new ones, each receiving the settings
 * before its TableMapping. Auto map and Unmap all act only on the tab being shown, while
 * PerformMapping and IsValid cover every tab.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Cysalix.DataExchange.Core;
using Cysalix.DataExchange.Core.Util;
using Cysalix.DataExchange.Views.ColumnMapping.Tabs;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;

namespace Cysalix.Controls.DataExchange
{
    /// <summary>
    /// Maps the columns of every table mapping, one tab a table mapping. Auto map pairs the
    /// columns of the shown tab whose names match, Unmap all clears them, and Save profile (when
    /// the owner supplies it) saves the mappings as a profile. Empty values are left out of the
    /// exchange while "Ignore empty data" is checked.
    /// </summary>
    public class DefineColumnMappingUserControl : XtraUserControl
    {
        private readonly XtraTabControl tabControl;
        private readonly CheckEdit ignoreEmptyDataCheckEdit;
        private readonly SimpleButton saveProfileButton;
        /// <summary>
        /// Holds the same tabs as the pages, so they can be reached and disposed without walking
        /// the pages.
        /// </summary>
        private readonly List<ColumnMappingTabUserControl> tabs = new List<ColumnMappingTabUserControl>();
        private MappingDetails mappingDetails;
        private DataFocus dataFocus;
        /// <summary>
        /// Set through SaveProfile. While it is null the button is hidden, so the click handler
        /// never calls it as null.
        /// </summary>
        private Action saveProfile;

        public DefineColumnMappingUserControl()
        {
            tabControl = new XtraTabControl { Dock = DockStyle.Fill, Name = "tabControl" };

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, Name = "buttons" };
            var autoMapButton = new SimpleButton { Text = "Auto map", AutoSize = true, Name = "autoMapButton" };
            // currentTab is null when there are no pages, and then the buttons do nothing.
            autoMapButton.Click += delegate { if (currentTab != null) currentTab.AutoMapping(); };
            var unmapAllButton = new SimpleButton { Text = "Unmap all", AutoSize = true, Name = "unmapAllButton" };
            unmapAllButton.Click += delegate { if (currentTab != null) currentTab.UnmapAll(); };
            saveProfileButton = new SimpleButton { Text = "Save profile", AutoSize = true, Visible = false, Name = "saveProfileButton" };
            // PerformMapping runs on every tab before saveProfile is called.
            saveProfileButton.Click += delegate { PerformMapping(); saveProfile(); };
            // Checked by default, so empty data is ignored unless the owner changes it.
            ignoreEmptyDataCheckEdit = new CheckEdit { Text = "Ignore empty data", Checked = true, AutoSize = true, Name = "ignoreEmptyDataCheckEdit" };
            // Each change is pushed to all existing tabs. New tabs copy the value in
            // ReloadMappings.
            ignoreEmptyDataCheckEdit.CheckedChanged += delegate { foreach (var tab in tabs) tab.IgnoreEmptyData = IgnoreEmptyData; };
            buttons.Controls.AddRange(new Control[] { autoMapButton, unmapAllButton, saveProfileButton, ignoreEmptyDataCheckEdit });

            Controls.Add(tabControl);
            Controls.Add(buttons);
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MappingDetails MappingDetails
        {
            get { return mappingDetails; }
            set
            {
                // Setting the same instance again does not rebuild, so tab state is kept. Call
                // ReloadMappings to rebuild for the same details.
                if (ReferenceEquals(mappingDetails, value)) return;
                mappingDetails = value;
                ReloadMappings();
            }
        }

        public DataFocus DataFocus
        {
            get { return dataFocus; }
            set
            {
                dataFocus = value;
                foreach (var tab in tabs) tab.DataFocus = value;
            }
        }

        public bool IgnoreEmptyData
        {
            get { return ignoreEmptyDataCheckEdit.Checked; }
            set { ignoreEmptyDataCheckEdit.Checked = value; }
        }

        /// <summary>
        /// What the Save profile button does; without it the button is hidden.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Action SaveProfile
        {
            get { return saveProfile; }
            set
            {
                saveProfile = value;
                saveProfileButton.Visible = value != null;
            }
        }

        [Browsable(false)]
        public bool IsValid
        {
            // All returns true for an empty sequence, so IsValid is true when there are no tab
            // pages.
            get { return tabs.All(tab => tab.IsValid); }
        }

        private ColumnMappingTabUserControl currentTab
        {
            get
            {
                var page = tabControl.SelectedTabPage;
                // The tab is the page's first ColumnMappingTabUserControl, the one ReloadMappings
                // added to it.
                return page == null ? null : page.Controls.OfType<ColumnMappingTabUserControl>().FirstOrDefault();
            }
        }

        /// <summary>
        /// Builds the tabs again from the current table mappings.
        /// </summary>
        public void ReloadMappings()
        {
            // The pages are removed before their tabs are disposed. The list is then emptied, so
            // disposed tabs get no further settings.
            tabControl.TabPages.Clear();
            foreach (var tab in tabs) tab.Dispose();
            tabs.Clear();
            // With null details the control is left with no tabs.
            if (mappingDetails == null) return;

            foreach (var tableMapping in mappingDetails.Mappings)
            {
                var tab = new ColumnMappingTabUserControl { Dock = DockStyle.Fill };
                // The shared settings are set before TableMapping, so the tab already has them
                // when it receives its mapping.
                tab.IgnoreEmptyData = IgnoreEmptyData;
                tab.DataFocus = dataFocus;
                tab.TableMapping = tableMapping;
                // The caption is the source and target table names, for example "Orders - Order".
                var page = tabControl.TabPages.Add(string.Format("{0} - {1}", tableMapping.Source.TableName, tableMapping.Target.TableName));
                page.Controls.Add(tab);
                tabs.Add(tab);
            }
        }

        public void PerformMapping()
        {
            foreach (var tab in tabs) tab.PerformMapping();
        }
    }
}
