/*
 * Collects the export choices and hands them to the presenter, which owns the file name, its
 * check, the building of the tables and the writing of the workbook. The constructor fills three
 * checked lists from the presenter, lays them out and wires the file button and Export. Export
 * sets the file name on the presenter and checks it. It then packs the checked categories, every
 * column's check state and the four option boxes into one options object. It asks the presenter
 * for the tables, wraps them in a DataSet and writes them. Each failed step shows a warning
 * through the presenter's message service and stops.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Control;

namespace MyData.Components.ExportDataDictionary
{
    /// <summary>
    /// Chooses what the data dictionary export holds (asset categories, the columns of the field
    /// and asset index sheets, internal fields, lists) and the Excel file it is written to.
    /// </summary>
    public class ExportDataDictionaryView : MyDataBaseForm
    {
        /// <summary>
        /// Supplies the asset register service, the default column lists, the message service and
        /// every export step. The form keeps no export state beyond what its controls show.
        /// </summary>
        private readonly IExportDataDictionaryPresenter presenter;
        private readonly CheckedListBox listCategories = new CheckedListBox { Name = "listCategories", Dock = DockStyle.Fill, CheckOnClick = true };
        private readonly CheckedListBox listFields = new CheckedListBox { Name = "listFields", Dock = DockStyle.Fill, CheckOnClick = true };
        private readonly CheckedListBox listAssetIndexFields = new CheckedListBox { Name = "listAssetIndexFields", Dock = DockStyle.Fill, CheckOnClick = true };
        private readonly CheckEdit checkInternalFields = new CheckEdit { Name = "checkInternalFields", Text = "Exclude internal fields" };
        private readonly CheckEdit checkMdLists = new CheckEdit { Name = "checkMdLists", Text = "Include lists", Checked = true };
        private readonly CheckEdit checkAssetIndex = new CheckEdit { Name = "checkAssetIndex", Text = "Include asset index", Checked = true };
        private readonly CheckEdit checkCategories = new CheckEdit { Name = "checkCategories", Text = "Include asset categories", Checked = true };
        private readonly ButtonEdit textFileName = new ButtonEdit { Name = "textFileName", Dock = DockStyle.Fill };
        private readonly SimpleButton buttonExport = new SimpleButton { Name = "buttonExport", Text = "Export" };
        private readonly SimpleButton buttonClose = new SimpleButton { Name = "buttonClose", Text = "Close", DialogResult = DialogResult.Cancel };

        public ExportDataDictionaryView(IExportDataDictionaryPresenter presenter, IWin32Window parentForm)
        {
            this.presenter = presenter;
            Text = "Export Data Dictionary";
            ClientSize = new Size(640, 480);

            foreach (IAssetCategoryMetadata category in presenter.AssetRegisterService.GetAllAssetCategories())
            {
                // Every category starts checked (the second argument), so by default all
                // categories are exported.
                listCategories.Items.Add(new CategoryItem(category), true);
            }
            foreach (var field in presenter.DefaultFields)
            {
                // The key is the text shown and the value is its default check state. checkedItems
                // later casts each item back to string.
                listFields.Items.Add(field.Key, field.Value);
            }
            foreach (var field in presenter.AssetIndexDefaultFields)
            {
                listAssetIndexFields.Items.Add(field.Key, field.Value);
            }

            // Three equal columns, each with a caption row sized to its label and a list row that
            // takes the rest of the height.
            var lists = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 2 };
            for (int i = 0; i < 3; i++)
            {
                lists.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.3f));
            }
            lists.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            lists.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            lists.Controls.Add(new Label { Text = "Asset categories", AutoSize = true }, 0, 0);
            lists.Controls.Add(new Label { Text = "Field columns", AutoSize = true }, 1, 0);
            lists.Controls.Add(new Label { Text = "Asset index columns", AutoSize = true }, 2, 0);
            lists.Controls.Add(listCategories, 0, 1);
            lists.Controls.Add(listFields, 1, 1);
            lists.Controls.Add(listAssetIndexFields, 2, 1);

            var options = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 30 };
            foreach (var check in new[] { checkInternalFields, checkMdLists, checkAssetIndex, checkCategories })
            {
                check.Width = 150;
                options.Controls.Add(check);
            }
            var file = new TableLayoutPanel { Dock = DockStyle.Bottom, Height = 30, ColumnCount = 2 };
            file.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            file.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            file.Controls.Add(new Label { Text = "Excel file:", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
            file.Controls.Add(textFileName, 1, 0);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new System.Windows.Forms.Control[] { buttonClose, buttonExport });

            // Docked controls are laid out from the last one added back to the first. So buttons
            // takes the very bottom, the file row sits above it and the options above that, while
            // lists, added first, fills what is left. Changing the add order moves these rows.
            Controls.Add(lists);
            Controls.Add(options);
            Controls.Add(file);
            Controls.Add(buttons);
            // Close carries DialogResult.Cancel and is the CancelButton, so both Esc and Close
            // shut the form without exporting.
            CancelButton = buttonClose;

            textFileName.ButtonClick += (s, e) => chooseFile();
            buttonExport.Click += (s, e) => export();
        }

        private void chooseFile()
        {
            // If the dialog is cancelled, the text box keeps whatever name it already held.
            using (var dialog = new SaveFileDialog { Filter = "Excel workbook (*.xlsx)|*.xlsx", FileName = "DataDictionary.xlsx" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    textFileName.Text = dialog.FileName;
                }
            }
        }

        /// <summary>
        /// Maps each item's text to its check state, unchecked items included, so the presenter
        /// sees every column. For example, "Name" checked and "Notes" unchecked give {Name: true,
        /// Notes: false}. Two items with the same text would make ToDictionary throw
        /// ArgumentException.
        /// </summary>
        private static Dictionary<string, bool> checkedItems(CheckedListBox list)
        {
            return Enumerable.Range(0, list.Items.Count).ToDictionary(i => (string)list.Items[i], list.GetItemChecked);
        }

        private void export()
        {
            // The name is set first because HasValidFileName checks the presenter's value, not the
            // text box.
            presenter.ExportFileName = textFileName.Text;
            if (!presenter.HasValidFileName())
            {
                presenter.MessageService.ShowMessage(this, Text, "Please choose the Excel file to export to.", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            // Categories are passed as the checked ones only. The two column lists, by contrast,
            // are passed whole with their states.
            var options = new ExportDataDictionaryPresenter.ExportDataDictionaryOptions(
                listCategories.CheckedItems.Cast<CategoryItem>().Select(item => item.Category),
                checkedItems(listFields), checkedItems(listAssetIndexFields), checkInternalFields.Checked,
                checkMdLists.Checked, checkAssetIndex.Checked, checkCategories.Checked);
            List<DataTable> tables = presenter.ProcessAllAssetCategories(options);
            // A null list returns before DeleteExistingFile is reached, so an empty choice leaves
            // any file already at the path untouched.
            if (tables == null)
            {
                presenter.MessageService.ShowMessage(this, Text, "Nothing to export: choose categories and columns.", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            var dataSet = new DataSet("DataDictionary");
            // Tables.AddRange throws if any of the tables already belongs to another DataSet.
            dataSet.Tables.AddRange(tables.ToArray());
            presenter.DeleteExistingFile();
            presenter.ExportToExcelFile(dataSet);
            presenter.MessageService.ShowMessage(this, Text, string.Format("The data dictionary has been exported to {0}.", presenter.ExportFileName), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// A category as the list shows it: by its display name.
        /// </summary>
        private class CategoryItem
        {
            public CategoryItem(IAssetCategoryMetadata category)
            {
                Category = category;
            }

            public IAssetCategoryMetadata Category { get; private set; }

            /// <summary>
            /// The checked list shows an item's ToString, so the user sees the display name while
            /// export reads Category from the same item.
            /// </summary>
            public override string ToString()
            {
                return Category.UIMetadata.DisplayName;
            }
        }
    }
}
