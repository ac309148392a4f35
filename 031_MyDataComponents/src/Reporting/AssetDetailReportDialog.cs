using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using MyData.Metadata;
using MyData.Components.Control;

namespace MyData.Components.Reporting
{
    public partial class AssetDetailReportDialog : MyDataBaseForm
    {
        private Dictionary<string, IEnumerable<IFieldItem>> _tagFieldItemMap;
        private DataRow _currentRecord;

        /// <summary>
        /// Do not delete this. This is used to enable code highlighting in the visual studio designer. If this doesn't exist, the designer has problems.
        /// </summary>
        protected AssetDetailReportDialog()
        {
            InitializeComponent();
        }

        public AssetDetailReportDialog(Dictionary<string, IEnumerable<IFieldItem>> tagFieldItemMap, DataRow currentRecord)
            : this()
        {
            checkedListBoxTabs.BeginUpdate();
            this._tagFieldItemMap = tagFieldItemMap;
            this._currentRecord = currentRecord;
            checkedListBoxTabs.Items.Clear();
            // "Standard" is always listed first and checked, even if the map has no key of that
            // name. The other tabs follow in dictionary enumeration order.
            checkedListBoxTabs.Items.Add("Standard", true);
            foreach(string TabPageName in tagFieldItemMap.Keys)
            {
                if(TabPageName != "Standard")
                    checkedListBoxTabs.Items.Add(TabPageName, true);
            }
            // Setting the index fires the column handler, which looks up "Standard" in the map, so
            // the map is expected to hold that key.
            checkedListBoxTabs.SelectedIndex = 0;
            checkedListBoxTabs.EndUpdate();
        }

        /// <summary>
        /// handles the Cancel button click action, closes the dialog without generating the report.
        /// </summary>
        /// <param name="sender">the source of the event.</param>
        /// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
        public void ButtonCancelClick(Object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Handles the SelectedValueChanged event of the checkedListBoxTabs control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
        public void CheckedListBoxTabsSelectedValueChanged(object sender, EventArgs e)
        {
            listBoxColumns.BeginUpdate();
            listBoxColumns.Items.Clear();
            // Throws KeyNotFoundException for a tab text the map does not hold. The list box is
            // sorted, so columns show alphabetically rather than in field order.
            IEnumerable<IFieldItem> fieldItems = this._tagFieldItemMap[checkedListBoxTabs.SelectedItem.ToString()];
            foreach (IFieldItem item in fieldItems)
            {
                if (item.Description != null && item.Description != "")
                    listBoxColumns.Items.Add(item.Description);
            }
            listBoxColumns.EndUpdate();
        }

        /// <summary>
        /// handles the Preview button click action, generates the report and displays 
        /// it to the user.
        /// </summary>
        /// <param name="sender">the source of the event.</param>
        /// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
        public void ButtonPreviewClick(Object sender, System.EventArgs e)
        {
            int SelectedTabCount = checkedListBoxTabs.CheckedItems.Count;
            if (SelectedTabCount > 0)
            {
                Hide();
                String[] SelectedPages = new string[SelectedTabCount];
                for (int i = 0; i < SelectedTabCount; i++)
                    SelectedPages[i] = (string)checkedListBoxTabs.CheckedItems[i];
                // ShowReport reads the handle of Owner, so the dialog needs an owner form.
                ReportEngine engine = new AssetDetailReportEngine(new AssetDetailReportGenerator(this._tagFieldItemMap, this._currentRecord), SelectedPages);
                engine.ShowReport(Owner, ReportHelper.ReportLogoFilePath);
            }
            // OK is set even when no tab is checked, which closes the dialog without a report.
            DialogResult = DialogResult.OK;
        }
    }
}
