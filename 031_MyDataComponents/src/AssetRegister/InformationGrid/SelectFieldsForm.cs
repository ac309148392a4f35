using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MyData.Components.Component;
using MyData.Metadata;

namespace MyData.Components.AssetRegister.InformationGrid
{
    /// <summary>
    /// Picks the fields the information grid shows: every field of the category that sits on a
    /// tab (the grid groups its rows by the field's first tab tag), ticked when the grid shows it
    /// now. Fixed fields are not offered (the grid places them itself). "Defaults" ticks the
    /// default columns alone. On OK, SelectedFields holds the ticked fields by their first tab
    /// tag, in the order the category lists them.
    /// </summary>
    public class SelectFieldsForm : XtraForm
    {
        private readonly IMetadata metadata;
        private readonly List<IFieldItem> offeredFields;
        private readonly CheckedListBox fieldsListBox = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };

        public SelectFieldsForm(IMetadata metadata, IEnumerable<string> existingFields, IEnumerable<string> fixedFields, IEnumerable<string> defaultFields)
        {
            if (metadata == null)
                throw new ArgumentNullException("metadata");
            this.metadata = metadata;
            var fixedNames = new HashSet<string>(fixedFields ?? Enumerable.Empty<string>());
            var shown = new HashSet<string>(existingFields ?? Enumerable.Empty<string>());
            var defaults = new HashSet<string>(defaultFields ?? Enumerable.Empty<string>());

            offeredFields = metadata.DataMetadata.Fields
                                    .Where(field => !field.IsInternal && !fixedNames.Contains(field.RefName) && firstTabTag(field) != null)
                                    .ToList();

            Text = "Select Fields";
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new Size(360, 420);

            foreach (var field in offeredFields)
                fieldsListBox.Items.Add(captionOf(field), shown.Contains(field.RefName));

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            var cancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var ok = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK };
            var reset = new SimpleButton { Text = "Defaults" };
            reset.Click += (sender, e) => CheckOnly(defaults);
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            buttons.Controls.Add(reset);
            Controls.Add(fieldsListBox);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            FormClosing += (sender, e) =>
            {
                if (DialogResult == DialogResult.OK)
                    SelectedFields = collectSelection();
            };
        }

        /// <summary>The ticked fields by their first tab tag; null until the form is closed with OK.</summary>
        public SortedDictionary<string, List<IFieldItem>> SelectedFields { get; private set; }

        /// <summary>The names of the fields ticked now.</summary>
        public IEnumerable<string> CheckedFieldNames
        {
            get { return fieldsListBox.CheckedIndices.Cast<int>().Select(index => offeredFields[index].RefName); }
        }

        /// <summary>Ticks the named fields and clears every other.</summary>
        public void CheckOnly(IEnumerable<string> fieldNames)
        {
            var names = new HashSet<string>(fieldNames);
            for (int i = 0; i < offeredFields.Count; i++)
                fieldsListBox.SetItemChecked(i, names.Contains(offeredFields[i].RefName));
        }

        private SortedDictionary<string, List<IFieldItem>> collectSelection()
        {
            var selection = new SortedDictionary<string, List<IFieldItem>>();
            foreach (int index in fieldsListBox.CheckedIndices)
            {
                var field = offeredFields[index];
                var tag = firstTabTag(field);
                List<IFieldItem> fields;
                if (!selection.TryGetValue(tag, out fields))
                    selection.Add(tag, fields = new List<IFieldItem>());
                fields.Add(field);
            }
            return selection;
        }

        private string firstTabTag(IFieldItem field)
        {
            var tags = metadata.DataMetadata.GetTabTags(field);
            return tags != null && tags.Length > 0 ? tags[0] : null;
        }

        private string captionOf(IFieldItem field)
        {
            var caption = string.IsNullOrEmpty(field.Description) ? field.RefName : field.Description;
            return string.Format("{0} ({1})", caption, firstTabTag(field));
        }
    }
}
