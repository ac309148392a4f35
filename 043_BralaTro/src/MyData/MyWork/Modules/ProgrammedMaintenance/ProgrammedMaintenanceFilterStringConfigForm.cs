/*
 * Edits a criteria-language filter string in a FilterControl, with the asset category's field
 * reference names offered in a side list. The constructor fills the list from the category's data
 * metadata, loads the incoming filter and lays out the controls. OkClick runs ValidateFilter,
 * which parses the text with CriteriaOperator.Parse, and it closes the dialog with Yes only when
 * no error comes back. Callers read the edited text back through FilterString.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using MyData.Components.AssetRegister.Data.Metadata;

namespace MyData.MyWork.Modules.ProgrammedMaintenance
{
    /// <summary>
    /// Edits the filter that picks a category's assets for a maintenance program or group: the
    /// criteria text, with the category's fields listed (a double-click adds one). OK answers Yes
    /// once the filter reads as criteria; an empty filter clears it.
    /// </summary>
    public class ProgrammedMaintenanceFilterStringConfigForm : XtraForm
    {
        private readonly FilterControl _filterControl = new FilterControl { Name = "filterControl", Dock = DockStyle.Fill };
        private readonly ListBoxControl _fieldsListBox = new ListBoxControl { Name = "fieldsListBoxControl", Dock = DockStyle.Right, Width = 180 };

        public ProgrammedMaintenanceFilterStringConfigForm(IAssetCategoryMetadata assetCategory, string filterString)
        {
            // The category appears in the title through its ToString; without a category the title
            // is just "Filter String".
            Text = "Filter String" + (assetCategory != null ? " - " + assetCategory : string.Empty);
            Size = new System.Drawing.Size(560, 360);
            StartPosition = FormStartPosition.CenterParent;

            // Without a category or its data metadata the field list stays empty, but a filter can
            // still be typed.
            if (assetCategory != null && assetCategory.DataMetadata != null)
            {
                _fieldsListBox.Items.AddRange(assetCategory.DataMetadata.Fields.Select(f => (object)f.RefName).ToArray());
            }
            _fieldsListBox.DoubleClick += delegate
            {
                if (_fieldsListBox.SelectedItem != null)
                {
                    // Appends the field in brackets after a space: with the filter "[Length] > 5"
                    // and Width selected, the text becomes "[Length] > 5 [Width]"; on an empty
                    // filter, Trim leaves just "[Width]". No operator is inserted, so the text may
                    // need editing before it parses.
                    _filterControl.FilterString = (_filterControl.FilterString + " [" + _fieldsListBox.SelectedItem + "]").Trim();
                }
            };
            _filterControl.FilterString = filterString;

            var okButton = new SimpleButton { Text = "OK", Name = "okButton" };
            okButton.Click += OkClick;
            var cancelButton = new SimpleButton { Text = "Cancel", Name = "cancelButton", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(cancelButton);
            buttons.Controls.Add(okButton);
            // The Fill control is added first and the Right- and Bottom-docked controls after it,
            // so those claim their edges before the FilterControl fills the rest.
            Controls.Add(_filterControl);
            Controls.Add(_fieldsListBox);
            Controls.Add(buttons);
            // No AcceptButton is set, so OK is reached only through its own click.
            CancelButton = cancelButton;
        }

        public string FilterString
        {
            get { return _filterControl.FilterString; }
            set { _filterControl.FilterString = value; }
        }

        /// <summary>Null when the filter reads as criteria (or is empty), else why not.</summary>
        public string ValidateFilter()
        {
            // A null or empty filter counts as valid and means no filter.
            if (string.IsNullOrEmpty(FilterString)) return null;
            try
            {
                CriteriaOperator.Parse(FilterString);
                return null;
            }
            catch (Exception ex)
            {
                // Any exception from the parser counts as unreadable, and its message is returned
                // for the caller to show.
                return ex.Message;
            }
        }

        private void OkClick(object sender, EventArgs e)
        {
            string error = ValidateFilter();
            if (error != null)
            {
                XtraMessageBox.Show(this, "The filter cannot be read: " + error, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Yes, not OK, marks an accepted filter; Cancel comes from the cancel button.
            DialogResult = DialogResult.Yes;
        }
    }
}
