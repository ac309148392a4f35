/*
 * Lays the editors out as labelled rows, fills the fixed pick lists, copies the record into the
 * editors through LoadValues, and only afterwards hooks the change events, so loading fires none
 * of them. Two user actions write to the record at once: picking another category clears the
 * asset, and a search pick sets category and asset together. Every other field stays in its editor
 * until OK copies it back and asks the record for validity. LoadUnits serves both loading and
 * activity changes and keeps the unit list matched to the selected activity.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Common.Sustainability;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using MyData.Components.GIS;
using MyData.Components.Search;
using MyData.Components.Services;
using MyData.SustainabilityModule.Entity;
using MyData.SustainabilityModule.Entity.XPO;

namespace MyData.SustainabilityModule.Controls
{
    /// <summary>
    /// Enters or edits one raw energy record in the record's own unit of work: the asset (a
    /// category, then an asset found by the advanced search), the energy activity and the amount
    /// in one of the activity's units, scope, period and dates. OK writes the values to the record
    /// and closes only when the record is valid; the caller commits.
    /// </summary>
    internal class EnergyActivityRawDataForm : XtraForm
    {
        private readonly IAssetRegisterService assetRegisterService;
        private readonly IAssetSearchService assetSearchService;
        private readonly IGisProductLocator gisProductLocator;
        /// <summary>
        /// Edited in place: the category and search handlers write AssetCategory and AssetUniqueID
        /// straight away, so those changes remain on the record even when the form is cancelled;
        /// all other fields are written only by OK.
        /// </summary>
        private readonly EnergyActivityDataRawXPO data;

        /// <summary>
        /// AutoScroll lets the twelve rows scroll inside the fixed form size; RowCount starts at
        /// zero and grows with each AddRow.
        /// </summary>
        private readonly TableLayoutPanel panel = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
        private readonly ComboBoxEdit assetCategoryComboBoxEdit = new ComboBoxEdit { Name = "assetCategoryComboBoxEdit" };
        private readonly ButtonEdit assetButtonEdit = new ButtonEdit { Name = "assetButtonEdit" };
        private readonly TextEdit sourceNameTextEdit = new TextEdit { Name = "sourceNameTextEdit" };
        private readonly ComboBoxEdit energyActivityComboBoxEdit = new ComboBoxEdit { Name = "energyActivityComboBoxEdit" };
        private readonly ComboBoxEdit unitComboBoxEdit = new ComboBoxEdit { Name = "unitComboBoxEdit" };
        private readonly SpinEdit amountSpinEdit = new SpinEdit { Name = "amountSpinEdit" };
        private readonly ComboBoxEdit scopeTypeComboBoxEdit = new ComboBoxEdit { Name = "scopeTypeComboBoxEdit" };
        private readonly ComboBoxEdit periodTypeComboBoxEdit = new ComboBoxEdit { Name = "periodTypeComboBoxEdit" };
        private readonly DateEdit activityDateEdit = new DateEdit { Name = "activityDateEdit" };
        private readonly DateEdit startDateEdit = new DateEdit { Name = "startDateEdit" };
        private readonly DateEdit endDateEdit = new DateEdit { Name = "endDateEdit" };
        private readonly MemoEdit descriptionMemoEdit = new MemoEdit { Name = "descriptionMemoEdit", Height = 60 };
        /// <summary>
        /// No DialogResult here, unlike Cancel, so a click leaves the form open until
        /// okButton_Click passes validation.
        /// </summary>
        private readonly SimpleButton okButton = new SimpleButton { Name = "okButton", Text = "OK" };
        private readonly SimpleButton cancelButton = new SimpleButton { Name = "cancelButton", Text = "Cancel", DialogResult = DialogResult.Cancel };

        public EnergyActivityRawDataForm(IAssetRegisterService assetRegisterService, IAssetSearchService assetSearchService, IGisProductLocator gisProductLocator, EnergyActivityDataRawXPO data)
        {
            this.assetRegisterService = assetRegisterService;
            this.assetSearchService = assetSearchService;
            this.gisProductLocator = gisProductLocator;
            this.data = data;

            Text = "Energy Activity Raw Data";
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(480, 520);
            CancelButton = cancelButton;

            // The list holds display names only; the category handler maps the chosen name back
            // through GetAssetCategoryByLabel. Without a register service the list stays empty.
            if (assetRegisterService != null)
                assetCategoryComboBoxEdit.Properties.Items.AddRange(assetRegisterService.GetAllAssetCategories().Select(c => c.UIMetadata.DisplayName).ToArray());
            // The items are the activity objects themselves, so SelectedItem can be cast back to
            // IEnergyActivity in LoadUnits and OK.
            energyActivityComboBoxEdit.Properties.Items.AddRange(EnergyActivityDictionary.EnergyActivities.OrderBy(a => a.Name).ToArray());
            // The enum values are boxed as items, so EditValue is the enum value itself and OK can
            // test it with `is ScopeType`.
            scopeTypeComboBoxEdit.Properties.Items.AddRange(Enum.GetValues(typeof(ScopeType)).Cast<object>().ToArray());
            periodTypeComboBoxEdit.Properties.Items.AddRange(Enum.GetValues(typeof(PeriodType)).Cast<object>().ToArray());
            // The asset ID cannot be typed; it changes only through the search button or a
            // category change.
            assetButtonEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            amountSpinEdit.Properties.MaxValue = decimal.MaxValue;

            AddRow("Asset Category", assetCategoryComboBoxEdit);
            AddRow("Asset ID", assetButtonEdit);
            AddRow("Source Name", sourceNameTextEdit);
            AddRow("Energy Activity", energyActivityComboBoxEdit);
            AddRow("Unit", unitComboBoxEdit);
            AddRow("Quantity", amountSpinEdit);
            AddRow("Scope Type", scopeTypeComboBoxEdit);
            AddRow("Period Type", periodTypeComboBoxEdit);
            AddRow("Activity Date", activityDateEdit);
            AddRow("Start Date", startDateEdit);
            AddRow("End Date", endDateEdit);
            AddRow("Description", descriptionMemoEdit);
            // With right-to-left flow the first control added sits at the right edge, so Cancel is
            // rightmost and OK is to its left.
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
            buttons.Controls.Add(cancelButton);
            buttons.Controls.Add(okButton);
            // The buttons strip is added after the fill panel, so docking gives it the bottom edge
            // first and the panel takes the space that remains.
            Controls.Add(panel);
            Controls.Add(buttons);

            LoadValues();

            assetCategoryComboBoxEdit.SelectedIndexChanged += assetCategoryComboBoxEdit_SelectedIndexChanged;
            energyActivityComboBoxEdit.SelectedIndexChanged += (sender, e) => LoadUnits();
            assetButtonEdit.ButtonClick += (sender, e) => SelectAsset();
            okButton.Click += okButton_Click;
        }

        /// <summary>
        /// Puts the caption in column 0 and the editor in column 1 of the row at the current
        /// RowCount, then bumps RowCount so the next call fills the following row.
        /// </summary>
        private void AddRow(string caption, Control editor)
        {
            editor.Dock = DockStyle.Fill;
            panel.Controls.Add(new LabelControl { Text = caption, Anchor = AnchorStyles.Left }, 0, panel.RowCount);
            panel.Controls.Add(editor, 1, panel.RowCount);
            panel.RowCount++;
        }

        private void LoadValues()
        {
            // The record stores the category identifier (a table name), so it is turned into its
            // display name for the combo; an unknown identifier shows an empty box.
            var category = SustainabilityManager.GetAssetCategoryMetaData(data.AssetCategory);
            assetCategoryComboBoxEdit.EditValue = category == null ? null : category.UIMetadata.DisplayName;
            assetButtonEdit.EditValue = data.AssetID;
            sourceNameTextEdit.EditValue = data.SourceName;
            energyActivityComboBoxEdit.EditValue = data.EnergyActivity;
            // Must follow the activity and precede the unit: it rebuilds the list from the
            // selected activity and defaults to the activity's first unit, which the stored unit
            // then replaces.
            LoadUnits();
            unitComboBoxEdit.EditValue = data.Unit;
            // The explicit double-to-decimal cast throws OverflowException for NaN, infinities or
            // values beyond decimal's range.
            amountSpinEdit.Value = (decimal)data.Amount;
            scopeTypeComboBoxEdit.EditValue = data.ScopeType;
            periodTypeComboBoxEdit.EditValue = data.PeriodType;
            activityDateEdit.DateTime = data.ActivityDate;
            // Start and end are nullable, so they go through EditValue and stay blank when unset.
            startDateEdit.EditValue = data.StartDate;
            endDateEdit.EditValue = data.EndDate;
            descriptionMemoEdit.EditValue = data.Description;
        }

        /// <summary>
        /// The unit list follows the activity: only the units the activity is measured in.
        /// </summary>
        private void LoadUnits()
        {
            var activity = energyActivityComboBoxEdit.SelectedItem as IEnergyActivity;
            // The current unit is kept before the list is cleared, so it survives an activity
            // change when the new activity is also measured in it.
            var unit = unitComboBoxEdit.EditValue;
            unitComboBoxEdit.Properties.Items.Clear();
            // With no activity selected the unit list stays empty.
            if (activity == null)
                return;
            // Distinct keeps a unit listed by the activity more than once from appearing twice.
            unitComboBoxEdit.Properties.Items.AddRange(activity.MeasurementUnits.Distinct().Cast<object>().ToArray());
            // Otherwise the first unit of the activity is chosen, so the box is never left on a
            // unit the activity lacks; an activity that lists no units makes First throw.
            unitComboBoxEdit.EditValue = unit != null && activity.MeasurementUnits.Contains((MeasurementUnit)unit) ? unit : activity.MeasurementUnits.First();
        }

        /// <summary>
        /// Another category drops the asset chosen in the former one.
        /// </summary>
        private void assetCategoryComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            var category = assetRegisterService.GetAssetCategoryByLabel(assetCategoryComboBoxEdit.EditValue as string);
            // A name with no matching category gives a null identifier, which clears the record's
            // category.
            string identifier = category == null ? null : category.DataMetadata.TableName;
            // Reselecting the category the record already holds keeps the chosen asset.
            if (identifier == data.AssetCategory)
                return;
            data.AssetUniqueID = null;
            data.AssetCategory = identifier;
            assetButtonEdit.EditValue = null;
        }

        private void SelectAsset()
        {
            // The search opens on the record's current category and is told whether one is set.
            using (var searchForm = new SearchAdvancedAssetForm(gisProductLocator, assetRegisterService, assetSearchService, data.AssetCategory, true, !string.IsNullOrEmpty(data.AssetCategory)))
            {
                // Only the first assigned asset is taken; the handler is dropped along with the
                // form when the using block disposes it.
                searchForm.AssetsAssigned += (assets, isArchiveDate) => SetAsset(assets.First());
                searchForm.ShowDialog(this);
            }
        }

        private void SetAsset(AssignedSearchAsset asset)
        {
            // The category comes from the asset, so picking an asset from another category also
            // switches the category combo.
            data.AssetCategory = asset.AssetCategoryIdentifier;
            data.AssetUniqueID = asset.AssetUniqueID;
            var category = SustainabilityManager.GetAssetCategoryMetaData(data.AssetCategory);
            assetCategoryComboBoxEdit.EditValue = category == null ? null : category.UIMetadata.DisplayName;
            // Shows the record's AssetID, falling back to the search result's ID when the record
            // gives none.
            assetButtonEdit.EditValue = data.AssetID ?? asset.AssetID;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Activity, unit, scope and period are copied back only when their editor holds a
            // value of the right type, so an empty editor leaves the record's earlier value in
            // place.
            data.SourceName = sourceNameTextEdit.EditValue as string;
            var activity = energyActivityComboBoxEdit.SelectedItem as IEnergyActivity;
            if (activity != null)
                data.EnergyActivity = activity;
            if (unitComboBoxEdit.EditValue is MeasurementUnit)
                data.Unit = (MeasurementUnit)unitComboBoxEdit.EditValue;
            data.Amount = (double)amountSpinEdit.Value;
            if (scopeTypeComboBoxEdit.EditValue is ScopeType)
                data.ScopeType = (ScopeType)scopeTypeComboBoxEdit.EditValue;
            if (periodTypeComboBoxEdit.EditValue is PeriodType)
                data.PeriodType = (PeriodType)periodTypeComboBoxEdit.EditValue;
            data.ActivityDate = activityDateEdit.DateTime;
            data.StartDate = startDateEdit.EditValue as DateTime?;
            data.EndDate = endDateEdit.EditValue as DateTime?;
            data.Description = descriptionMemoEdit.EditValue as string;

            // Validation is the record's own; its messages are shown one per line and the form
            // stays open for correction, with the values already written left on the record.
            if (!data.IsValid)
            {
                XtraMessageBox.Show(this, string.Join(Environment.NewLine, data.ErrorMessages.ToArray()), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
