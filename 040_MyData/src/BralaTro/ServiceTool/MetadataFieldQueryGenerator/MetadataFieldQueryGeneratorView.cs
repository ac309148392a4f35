/*
 * A form that lists the asset categories from the service and, for the chosen category, shows its
 * non-internal field names as check boxes, all unchecked. Generate passes the category's metadata,
 * the text boxes, the calculated-fields flag and the checked names to
 * MetadataFieldQueryGenerator.GeneratQuery and shows the result in a read-only memo. Changing the
 * category rebuilds the field list, which drops every check. Without a chosen category both steps
 * do nothing.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Services;

namespace MyData.ServiceTool.MetadataFieldQueryGenerator
{
    /// <summary>
    /// The field query generator: for the chosen category and its checked fields, the query that
    /// MetadataFieldQueryGenerator builds from the begin text ({MetadataName} stands for the
    /// category's table and the suffix), the field suffix and the end text.
    /// </summary>
    internal class MetadataFieldQueryGeneratorView : MyData.Components.Control.MyDataBaseForm
    {
        private readonly ComboBoxEdit comboBoxCategory = new ComboBoxEdit();
        private readonly CheckedListBox checkedListFields = new CheckedListBox { CheckOnClick = true };
        private readonly TextEdit textTableSuffix = new TextEdit();
        private readonly TextEdit textBeginQuery = new TextEdit { Text = "UPDATE [{MetadataName}] SET" };
        private readonly TextEdit textFieldSuffix = new TextEdit();
        private readonly TextEdit textEndQuery = new TextEdit();
        private readonly CheckEdit checkIncludeCalculated = new CheckEdit { Text = "Include calculated fields" };
        private readonly MemoEdit memoQuery = new MemoEdit();

        public MetadataFieldQueryGeneratorView(IAssetRegisterService assetRegisterService)
        {
            Text = "Field Query Generator";
            ClientSize = new System.Drawing.Size(720, 560);

            // The categories are fetched once, when the form is built, so later changes in the
            // register do not appear until it is reopened.
            comboBoxCategory.Properties.Items.AddRange(assetRegisterService.GetAllAssetCategories().Select(category => new CategoryItem(category)).ToArray());
            comboBoxCategory.SelectedIndexChanged += (sender, e) => ListFields();

            // Two columns: AddRow adds a label and then its control, so each pair fills one row
            // from left to right.
            var options = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 2, Height = 190 };
            AddRow(options, "Asset category", comboBoxCategory);
            AddRow(options, "Table name suffix", textTableSuffix);
            AddRow(options, "Begin query", textBeginQuery);
            AddRow(options, "Field suffix", textFieldSuffix);
            AddRow(options, "End query", textEndQuery);
            AddRow(options, string.Empty, checkIncludeCalculated);

            checkedListFields.Dock = DockStyle.Left;
            checkedListFields.Width = 240;
            memoQuery.Dock = DockStyle.Fill;
            memoQuery.Properties.ReadOnly = true;

            var generate = new SimpleButton { Text = "Generate", Dock = DockStyle.Bottom };
            generate.Click += (sender, e) => Generate();

            // Added in reverse of docking order: the button docks to the bottom and the options to
            // the top, then the field list takes the left and the memo fills the rest.
            Controls.Add(memoQuery);
            Controls.Add(checkedListFields);
            Controls.Add(options);
            Controls.Add(generate);
        }

        private static void AddRow(TableLayoutPanel panel, string caption, Control control)
        {
            control.Dock = DockStyle.Fill;
            panel.Controls.Add(new Label { Text = caption, AutoSize = true });
            panel.Controls.Add(control);
        }

        private void ListFields()
        {
            // Clearing comes before the null check, so a category with no selection leaves an
            // empty list rather than stale fields.
            checkedListFields.Items.Clear();
            var category = comboBoxCategory.SelectedItem as CategoryItem;
            if (category == null) return;
            // Internal fields are never offered, and each field is listed by its RefName.
            foreach (var field in category.Metadata.DataMetadata.Fields.Where(field => !field.IsInternal))
            {
                checkedListFields.Items.Add(field.RefName, false);
            }
        }

        private void Generate()
        {
            var category = comboBoxCategory.SelectedItem as CategoryItem;
            if (category == null) return;
            // The checked names are passed in list order, together with the raw text of every box.
            memoQuery.Text = MetadataFieldQueryGenerator.GeneratQuery(category.Metadata, textTableSuffix.Text, checkIncludeCalculated.Checked,
                                                                      textBeginQuery.Text, checkedListFields.CheckedItems.Cast<string>(),
                                                                      textFieldSuffix.Text, textEndQuery.Text);
        }

        /// <summary>
        /// Wraps the metadata so the combo box shows its display name through ToString, while
        /// SelectedItem still gives the metadata back.
        /// </summary>
        private class CategoryItem
        {
            public CategoryItem(IAssetCategoryMetadata metadata)
            {
                Metadata = metadata;
            }

            public IAssetCategoryMetadata Metadata { get; private set; }

            public override string ToString()
            {
                return Metadata.UIMetadata.DisplayName;
            }
        }
    }
}
