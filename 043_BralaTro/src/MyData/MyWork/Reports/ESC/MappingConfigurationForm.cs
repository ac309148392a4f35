/*
 * Lets the user keep the ESC reporting mappings. The left list picks a MappingInfo and the
 * optional split list picks a split; both choices are pushed into the presenter. The grid stays
 * bound to the presenter's ExistingMappingValues. Add and Remove hand a target value to the
 * presenter, and all state lives there.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using MyData.MyWork.Controls;

namespace MyData.MyWork.Reports.ESC
{
    /// <summary>
    /// The ESC reporting mappings: choose a report category (and its split), see the values
    /// mapped to it, add a value or remove the focused one; each change is saved at once by the
    /// MappingConfigurationPresenter.
    /// </summary>
    public class MappingConfigurationForm : XtraForm
    {
        private readonly MappingConfigurationPresenter _presenter = new MappingConfigurationPresenter();
        private readonly ListBoxControl mappingInfoListBoxControl = new ListBoxControl { Name = "mappingInfoListBoxControl", Dock = DockStyle.Left, Width = 260 };
        private readonly ListBoxControl splitListBoxControl = new ListBoxControl { Name = "splitListBoxControl", Dock = DockStyle.Top, Height = 60 };
        private readonly LabelControl hintLabelControl = new LabelControl { Name = "hintLabelControl", Dock = DockStyle.Top, AutoSize = false, Height = 20 };
        private readonly TextEdit targetValueTextEdit = new TextEdit { Name = "targetValueTextEdit", Width = 200 };
        private readonly GridView mappingGridView;

        public MappingConfigurationForm()
        {
            Text = "ESC Reporting Mapping Configuration";
            Size = new System.Drawing.Size(760, 480);
            StartPosition = FormStartPosition.CenterParent;
            var mappingPanel = new Panel { Dock = DockStyle.Fill };
            // The grid fills the panel. The hint and split controls are docked on top of it, so
            // the order of these Add calls decides the layout.
            mappingGridView = ListGridHelper.AddGrid(mappingPanel, "mapping", false, 0, "MappingSource", "MappingTarget");
            mappingPanel.Controls.Add(hintLabelControl);
            mappingPanel.Controls.Add(splitListBoxControl);
            // The grid is bound once, here. The presenter must change this same collection, not
            // replace it, or the grid keeps showing the old values.
            mappingGridView.GridControl.DataSource = _presenter.ExistingMappingValues;
            Controls.Add(mappingPanel);
            Controls.Add(mappingInfoListBoxControl);
            ListGridHelper.AddButtons(this, ListGridHelper.Button("Close", delegate { Close(); }),
                ListGridHelper.Button("Remove", delegate { RemoveFocusedMapping(); }),
                ListGridHelper.Button("Add", delegate { AddMapping(); })).Controls.Add(targetValueTextEdit);

            // Like the grid, the split list is bound once to the presenter's list object.
            splitListBoxControl.DataSource = _presenter.CurrentSplitList;
            // The list is copied because AddRange takes an array. The infos are read only once,
            // when the form is built.
            mappingInfoListBoxControl.Items.AddRange(new System.Collections.Generic.List<MappingInfo>(_presenter.MappingInfos).ToArray());
            mappingInfoListBoxControl.SelectedIndexChanged += delegate { SelectMappingInfo(); };
            splitListBoxControl.SelectedIndexChanged += delegate
            {
                // The selection can be cleared when the split list changes, so a null item is not
                // passed on.
                if (splitListBoxControl.SelectedItem != null) _presenter.SelectedSplit = (string)splitListBoxControl.SelectedItem;
            };
            // This is set after the handlers are wired so that SelectMappingInfo runs for the
            // first entry.
            mappingInfoListBoxControl.SelectedIndex = 0;
        }

        private void SelectMappingInfo()
        {
            var info = mappingInfoListBoxControl.SelectedItem as MappingInfo;
            _presenter.SelectedMappingInfo = info;
            hintLabelControl.Text = info == null ? string.Empty : info.MappingHint;
            // This must follow the assignment above, because CurrentSplitList depends on the
            // chosen info. The list is hidden when the category has no splits.
            splitListBoxControl.Visible = _presenter.CurrentSplitList.Count > 0;
        }

        private void AddMapping()
        {
            // Whitespace-only input is ignored. The trimmed text is what the presenter stores.
            if (string.IsNullOrEmpty(targetValueTextEdit.Text.Trim())) return;
            _presenter.AddReportingMapping(targetValueTextEdit.Text.Trim());
            // The box is cleared only after the presenter call returns.
            targetValueTextEdit.Text = string.Empty;
        }

        private void RemoveFocusedMapping()
        {
            var mapping = mappingGridView.GetFocusedRow() as ReportMapping;
            // Removal is by target value. Nothing happens when no row is focused or the row is not
            // a ReportMapping.
            if (mapping != null) _presenter.RemoveReportingMapping(mapping.MappingTarget);
        }
    }
}
