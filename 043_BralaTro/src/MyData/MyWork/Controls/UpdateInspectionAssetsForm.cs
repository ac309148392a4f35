/*
 * Edits several inspection assets in one dialog. Each editor is keyed by the name of an
 * InspectionsAssets property and is read and written through reflection. The constructor builds
 * the editors into _editors and fills them from the asset only when exactly one asset was passed.
 * Save walks the editors, skips those left empty, and converts each value for its property before
 * setting it on every asset. It then commits each distinct unit of work among the assets' sessions
 * once and ends with OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.Terminology;

namespace MyData.MyWork.Controls
{
    /// <summary>
    /// Updates the inspection results of one or more inspection assets at once: each value given
    /// is written to every one of them (a value left empty stays as each has it), and their units
    /// of work are saved.
    /// </summary>
    public class UpdateInspectionAssetsForm : XtraForm
    {
        private readonly List<InspectionsAssets> _inspectionAssets;
        /// <summary>
        /// Keys must be exact InspectionsAssets property names, because both loading and saving
        /// look up the property by this key.
        /// </summary>
        private readonly Dictionary<string, BaseEdit> _editors = new Dictionary<string, BaseEdit>();

        public UpdateInspectionAssetsForm(List<InspectionsAssets> inspectionAssets)
        {
            // A null list becomes an empty one, so the title shows 0 and Save sets and commits
            // nothing.
            _inspectionAssets = inspectionAssets ?? new List<InspectionsAssets>();
            Text = string.Format("Update {0} Assets ({1})", SMPTerminologyProvider.TerminologySource.Inspection, _inspectionAssets.Count);
            ClientSize = new System.Drawing.Size(420, 360);
            StartPosition = FormStartPosition.CenterParent;

            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            AddEditor(table, "InspectionDate", string.Format("{0} Date", SMPTerminologyProvider.TerminologySource.Inspection), new DateEdit());
            AddEditor(table, "Quantity", "Estimated Quantity", new SpinEdit());
            AddEditor(table, "EstimatedCost", "Estimated Cost", new SpinEdit());
            AddEditor(table, "ActualQuantity", "Actual Quantity", new SpinEdit());
            AddEditor(table, "ActualCost", "Actual Cost", new SpinEdit());
            AddEditor(table, "WeatherCondition", "Weather Condition", new TextEdit());
            AddEditor(table, "QualityCheck", "Quality Check", new TextEdit());
            AddEditor(table, "InvoiceNumber", "Invoice Number", new TextEdit());
            var furtherWork = new ComboBoxEdit();
            // The further-work flag is a bool property edited as Yes/No text, and the same two
            // strings are turned back into the bool on save.
            furtherWork.Properties.Items.AddRange(new object[] { "Yes", "No" });
            AddEditor(table, "IsFurtherWorkRequired", "Further Work Required", furtherWork);
            AddEditor(table, "Comments", "Comments", new MemoEdit { Height = 60 });
            Controls.Add(table);

            // One asset shows its own values; for several, every editor starts empty.
            if (_inspectionAssets.Count == 1)
            {
                var asset = _inspectionAssets[0];
                foreach (var pair in _editors)
                {
                    object value = typeof(InspectionsAssets).GetProperty(pair.Key).GetValue(asset, null);
                    // A bool is shown as its text, so a true flag appears as "Yes" and false as
                    // "No"; other values are shown as they are.
                    pair.Value.EditValue = value is bool ? ((bool)value ? "Yes" : "No") : value;
                }
            }
            ListGridHelper.AddButtons(this, ListGridHelper.Button("Cancel", (sender, e) => Close()), ListGridHelper.Button("Save", saveButton_Click));
        }

        private void AddEditor(TableLayoutPanel table, string propertyName, string caption, BaseEdit editor)
        {
            editor.Name = propertyName + "Editor";
            editor.Dock = DockStyle.Fill;
            table.Controls.Add(new LabelControl { Text = caption + ":", AutoSize = true });
            table.Controls.Add(editor);
            _editors.Add(propertyName, editor);
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            foreach (var pair in _editors)
            {
                object value = pair.Value.EditValue;
                // Null or DBNull means the editor was left empty, so that property keeps each
                // asset's own value; an empty further-work choice is skipped here, before it would
                // be compared with "Yes".
                if (value == null || value is DBNull || (value is string && string.IsNullOrEmpty((string)value) && pair.Key == "IsFurtherWorkRequired")) continue;
                // Spin values are converted to double before being set, and an empty text editor
                // is skipped so existing text on the assets is not blanked.
                if (pair.Value is ComboBoxEdit) value = (string)value == "Yes";
                else if (pair.Value is SpinEdit) value = Convert.ToDouble(value);
                else if (value is string && string.IsNullOrEmpty((string)value)) continue;
                foreach (var asset in _inspectionAssets)
                {
                    typeof(InspectionsAssets).GetProperty(pair.Key).SetValue(asset, value, null);
                }
            }
            // Assets loaded in the same UnitOfWork share a session, so Distinct commits each unit
            // of work once; sessions that are not a UnitOfWork are not committed here.
            foreach (var unitOfWork in _inspectionAssets.Select(asset => asset.Session).OfType<UnitOfWork>().Distinct())
            {
                unitOfWork.CommitChanges();
            }
            // Setting DialogResult on a modally shown form closes it and reports the change to the
            // caller.
            DialogResult = DialogResult.OK;
        }
    }
}
