/*
 * Collects the filter choices for a report and exposes them through IReportFilter. Each optional
 * filter pairs a check box with an editor: the check box's CheckedChanged handler enables the
 * editor, and the matching getter returns null while the box is unchecked. The zone list is filled
 * when the control loads, but the financial class list is filled only when UseAssetClasssGrouping
 * is set. The write-only Use* properties show or hide a check box and its editor together in the
 * layout.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Cysalix.Controls.Utilities;
using Cysalix.Data.ComboBox.Data;
using static MyData.Components.AssetRegister.AssetCategoryMetadata;
using MyData.Components.MDComboBoxNS.Data;
using MyData.Core.CoreReporting.Data;

namespace MyData.Core.CoreReporting
{
    public partial class ReportFilterControl : UserControl, IReportFilter
    {
        public ReportFilterControl()
        {
            InitializeComponent();
            // Filling is deferred to Load so that the shared item collection is read only once the
            // control is actually shown, not while the constructor runs.
            this.Load += new EventHandler(ReportFilter_Load);
        }

        /// <summary>
        /// Clears the zone list before adding items, so a repeated Load does not duplicate entries.
        /// Every zone starts unchecked.
        /// </summary>
        private void ReportFilter_Load(object sender, EventArgs e)
        {
            // if in a windows forms design time, do not do anything
            if (UIHelper.IsDesignTime(this)) return;

            IComboBoxItemCollection comboBoxItemCollection = ComboBoxItemCollectionManager.CollectionManager.GetItemsCollection(Constants.CollectionIdentifiers.Zone, MDComboBoxItemCollection.DefaultCreator.Instance);
            // The list stays disabled until checkBoxZone is checked, which matches the check box's
            // initial unchecked state.
            checkedListBoxZone.Enabled = false;
            checkedListBoxZone.BeginUpdate();
            checkedListBoxZone.Items.Clear();
            foreach (ComboBoxRowItem cr in comboBoxItemCollection.Items)
            {
                // Only each row's Value is stored, so SelectedZone later returns these values.
                checkedListBoxZone.Items.Add(cr.Value, false);
            }
            checkedListBoxZone.EndUpdate();
        }

        #region IReportFilter Members

        /// <summary>
        /// Read-only. When the box is checked, it returns whatever date the picker holds, which may
        /// still be the designer's initial date if the user never changed it.
        /// </summary>
        public DateTime? SelectedArchiveDate
        {
            get
            {
                if (checkBoxUseArchive.Checked)
                {
                    return dateTimePickerUseArchive.DateTime;
                }
                return null;
            }
        }

        public DateTime? SelectedEndDate
        {
            get
            {
                if (checkBoxEndDate.Checked)
                {
                    return dateTimePickerEndDate.DateTime;
                }
                return null;
            }
            // A null value leaves both the check box and the date unchanged; it does not clear the
            // filter. Checking the box first raises CheckedChanged, which enables the picker
            // before the date is written.
            set
            {
                if (value.HasValue)
                {
                    checkBoxEndDate.Checked = true;
                    dateTimePickerEndDate.DateTime = value.Value;
                }
            }
        }

        public DateTime? SelectedStartDate
        {
            get
            {
                if (checkBoxStartDate.Checked)
                {
                    return dateTimePickerStartDate.DateTime;
                }
                return null;
            }
            // Same rule as SelectedEndDate: null is ignored, and a value checks the box and sets
            // the date.
            set
            {
                if (value.HasValue)
                {
                    checkBoxStartDate.Checked = true;
                    dateTimePickerStartDate.DateTime = value.Value;
                }
            }
        }

        public string[] SelectedZone
        {
            // Returns null when the filter is off. When it is on but nothing is ticked, it returns
            // a zero-length array. Checked items are copied in list order.
            get
            {
                if (checkBoxZone.Checked)
                {
                    var checkedItems = new string[checkedListBoxZone.CheckedItems.Count];
                    checkedListBoxZone.CheckedItems.CopyTo(checkedItems, 0);
                    return checkedItems;
                }
                return null;
            }
        }

        public string SelectedHierarchy
        {
            get
            {
                // When the box is checked but the combo has no selection, SelectedItem is null, so
                // this also returns null.
                if (checkBoxHierarchy.Checked)
                {
                    return (string)comboBoxHierachy.SelectedItem;
                }
                return null;
            }
        }

        public string[] SelectedFinancialClasses
        {
            // No check box gates this list. An empty array means either that nothing was ticked or
            // that the list was never filled.
            get
            {
                var checkedItems = new string[assetClassCheckedListBoxControl.CheckedItems.Count];
                assetClassCheckedListBoxControl.CheckedItems.CopyTo(checkedItems, 0);
                return checkedItems;
            }
        }
        #endregion

        /// <summary>
        /// Each of these handlers mirrors its check box's state onto the Enabled state of the
        /// paired editor.
        /// </summary>
        private void checkBoxSuburb_CheckedChanged(object sender, EventArgs e)
        {
            checkedListBoxZone.Enabled = checkBoxZone.Checked;
        }

        private void checkBoxUseArchive_CheckedChanged(object sender, EventArgs e)
        {
            dateTimePickerUseArchive.Enabled = checkBoxUseArchive.Checked;
        }

        private void checkBoxHierachy_CheckedChanged(object sender, EventArgs e)
        {
            comboBoxHierachy.Enabled = checkBoxHierarchy.Checked;
        }

        private void checkBoxEndDate_CheckedChanged(object sender, EventArgs e)
        {
            dateTimePickerEndDate.Enabled = checkBoxEndDate.Checked;
        }

        private void checkBoxStartDate_CheckedChanged(object sender, EventArgs e)
        {
            dateTimePickerStartDate.Enabled = checkBoxStartDate.Checked;
        }

        [Browsable(true)]
        [DefaultValue(true)]
        public bool UseArchive
        {
            // Hiding the items does not uncheck checkBoxUseArchive, so SelectedArchiveDate still
            // follows that check box's state.
            set
            {
                checkBoxUseArchiveitem.Visibility = getLayoutVisiblity(value);
                dateTimePickerUseArchiveitem.Visibility = getLayoutVisiblity(value);
            }
        }

        [Browsable(true)]
        [DefaultValue(true)]
        public bool UseZone
        {
            set
            {
                checkBoxZoneitem.Visibility = getLayoutVisiblity(value);
                checkedListBoxZoneitem.Visibility = getLayoutVisiblity(value);
            }
        }
        [Browsable(true)]
        [DefaultValue(true)]
        public bool UseHierarchy
        {
            set
            {
                checkBoxHierarchyitem.Visibility = getLayoutVisiblity(value);
                comboBoxHierachyitem.Visibility = getLayoutVisiblity(value);
            }
        }
        [Browsable(true)]
        [DefaultValue(true)]
        public bool UseEndDate
        {
            set
            {
                checkBoxEndDateitem.Visibility = getLayoutVisiblity(value);
                dateTimePickerEndDateitem.Visibility = getLayoutVisiblity(value);
            }
        }
        [Browsable(true)]
        [DefaultValue(true)]
        public bool UseStartDate
        {
            set
            {
                checkBoxStartDateitem.Visibility = getLayoutVisiblity(value);
                dateTimePickerStartDateitem.Visibility = getLayoutVisiblity(value);
            }
        }

        [Browsable(true)]
        [DefaultValue(true)]
        public bool UseAssetClasssGrouping
        {
            // Every assignment, whether true or false, refills the list from the collection, which
            // discards any ticks made earlier.
            set
            {
                globalClasslayoutControlGroup.Visibility = getLayoutVisiblity(value);
                FillAssetFinancialClasses(); 
            }
        }

        private DevExpress.XtraLayout.Utils.LayoutVisibility getLayoutVisiblity(bool value)
        {
            // true maps to Always and false maps to Never, so a hidden item is removed from view
            // entirely.
            return value ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        private void FillAssetFinancialClasses()
        {
            IComboBoxItemCollection comboBoxItemCollection = ComboBoxItemCollectionManager.CollectionManager.GetItemsCollection(Constants.CollectionIdentifiers.FinancialClass, MDComboBoxItemCollection.DefaultCreator.Instance);
            assetClassCheckedListBoxControl.Enabled = false;
            assetClassCheckedListBoxControl.BeginUpdate();
            assetClassCheckedListBoxControl.Items.Clear();
            foreach (ComboBoxRowItem cr in comboBoxItemCollection.Items)
            {
                assetClassCheckedListBoxControl.Items.Add(cr.Value, false);
            }
            // Unlike the zone list, this list is re-enabled after filling, because no check box
            // controls whether it can be used.
            assetClassCheckedListBoxControl.Enabled = true;
            assetClassCheckedListBoxControl.EndUpdate();
        }
    }
}
