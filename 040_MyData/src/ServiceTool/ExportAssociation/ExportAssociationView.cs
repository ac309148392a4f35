/*
 * A form where the user picks an asset category and fills a read-only grid with the result of one
 * of two presenter queries. Both queries get the selected category's table name. The export
 * drop-down is attached to the same grid control, so it exports whatever the grid currently shows.
 */
using System;
using System.Windows.Forms;
using Cysalix.Controls.GridControlExport;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace MyData.ServiceTool.ExportAssociation
{
    /// <summary>
    /// Exports a category's asset associations: the associated sub-assets of its assets (each with
    /// its parent in the tree), or its assets without any association, listed in a grid and
    /// exported from there.
    /// </summary>
    internal class ExportAssociationView : MyData.Components.Control.MyDataBaseForm
    {
        private readonly IExportAssociationPresenter _presenter;
        private readonly ComboBoxEdit comboBoxCategory = new ComboBoxEdit();
        private readonly GridControl gridControlAssets = new GridControl();
        private readonly GridView gridView1 = new GridView();
        private readonly ExportToDropDownButton exportToDropDownButton1 = new ExportToDropDownButton();

        public ExportAssociationView(IExportAssociationPresenter presenter)
        {
            _presenter = presenter;
            Text = "Export Association";
            ClientSize = new System.Drawing.Size(720, 480);

            comboBoxCategory.Dock = DockStyle.Top;
            // Each category from the presenter is wrapped in a CategoryItem, so the combo box
            // lists display names but still holds the category itself.
            comboBoxCategory.Properties.Items.AddRange(presenter.GetAssetCategories().ConvertAll(category => new CategoryItem(category)).ToArray());

            gridControlAssets.Dock = DockStyle.Fill;
            gridControlAssets.MainView = gridView1;
            gridControlAssets.ViewCollection.Add(gridView1);
            gridView1.GridControl = gridControlAssets;
            gridView1.OptionsBehavior.Editable = false;
            exportToDropDownButton1.GridControl = gridControlAssets;
            exportToDropDownButton1.Text = "Export";

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34 };
            // Each button hands Show the query to run. Show decides which category it runs for.
            buttons.Controls.Add(Button("Associations", (sender, e) => Show(category => (object)_presenter.GetSubAssets(category))));
            buttons.Controls.Add(Button("Without Associations", (sender, e) => Show(category => _presenter.GetAssetsWithoutAssociations(category))));
            buttons.Controls.Add(exportToDropDownButton1);

            Controls.Add(gridControlAssets);
            Controls.Add(comboBoxCategory);
            Controls.Add(buttons);
        }

        private static SimpleButton Button(string text, EventHandler click)
        {
            var button = new SimpleButton { Text = text, Width = 130 };
            button.Click += click;
            return button;
        }

        private void Show(Func<string, object> rows)
        {
            var category = comboBoxCategory.SelectedItem as CategoryItem;
            // With nothing selected, the click does nothing and the grid keeps its previous
            // result.
            if (category == null) return;
            Cursor = Cursors.WaitCursor;
            try
            {
                // Columns from the previous result are dropped before the new source is bound, so
                // none carry over.
                gridView1.Columns.Clear();
                // The query runs on the UI thread. The finally block restores the cursor even when
                // the query throws, and the exception then leaves the click handler.
                gridControlAssets.DataSource = rows(category.Category.TableName);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The combo box shows items through ToString, so the display name is what the user sees.
        /// </summary>
        private class CategoryItem
        {
            public CategoryItem(DisplayAssetCategory category)
            {
                Category = category;
            }

            public DisplayAssetCategory Category { get; private set; }

            public override string ToString()
            {
                return Category.DisplayName;
            }
        }
    }
}
