/*
 * A form built in code around two chained binding sources. The category source covers the view
 * model's AssetCategory table, and the child source follows the AssetCategory_Field relation, so
 * the grid lists only the current category's fields. Choosing a category in the lookup moves the
 * category source's position. Open and Save As act on the lookup's value, which is the category
 * name. Edits to the two flag columns go straight into the view model rows that the presenter
 * reads when saving.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace MyData.ServiceTool.GenerateExtensionXml
{
    /// <summary>
    /// Lists the fields of the chosen asset category with the two extension flags (override,
    /// read-only); opening a mapping and saving the category's extension XML go through the
    /// presenter.
    /// </summary>
    internal class GenerateExtensionXmlView : MyData.Components.Control.MyDataBaseForm
    {
        private readonly IGenerateExtensionXmlPresenter _presenter;
        private readonly BindingSource bindingSourceViewModel = new BindingSource();
        private readonly BindingSource assetCategoryFieldBindingSource = new BindingSource();
        private readonly LookUpEdit lookUpEdit1 = new LookUpEdit();
        private readonly GridControl gridControlFields = new GridControl();
        private readonly GridView gridView1 = new GridView();

        public GenerateExtensionXmlView(IGenerateExtensionXmlPresenter presenter)
        {
            _presenter = presenter;
            Text = "Extension XML Generator";
            ClientSize = new System.Drawing.Size(720, 480);

            bindingSourceViewModel.DataSource = presenter.ViewModel;
            bindingSourceViewModel.DataMember = "AssetCategory";
            assetCategoryFieldBindingSource.DataSource = bindingSourceViewModel;
            // The member name must match the relation name in CategoryFieldsViewModel, or the
            // child binding finds no list.
            assetCategoryFieldBindingSource.DataMember = "AssetCategory_Field";

            lookUpEdit1.Dock = DockStyle.Top;
            // The lookup shares the category binding source, so its row indexes are positions in
            // that source.
            lookUpEdit1.Properties.DataSource = bindingSourceViewModel;
            lookUpEdit1.Properties.DisplayMember = "AssetCategoryLabel";
            lookUpEdit1.Properties.ValueMember = "AssetCategoryName";
            lookUpEdit1.EditValueChanged += lookUpEdit1_EditValueChanged;

            gridControlFields.Dock = DockStyle.Fill;
            gridControlFields.MainView = gridView1;
            gridControlFields.ViewCollection.Add(gridView1);
            gridView1.GridControl = gridControlFields;
            // Field names must match the view model's column names. Only Override and
            // FieldReadOnly can be edited.
            gridView1.Columns.AddRange(new[]
            {
                Column("FieldName", "Field", false), Column("FieldType", "Type", false), Column("FieldDescription", "Description", false),
                Column("Override", "Override", true), Column("FieldReadOnly", "Read Only", true)
            });
            gridControlFields.DataSource = assetCategoryFieldBindingSource;

            // Right-to-left flow puts the first button added furthest right: Close, then Save As,
            // then Open.
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
            buttons.Controls.Add(Button("Close", (sender, e) => Close()));
            buttons.Controls.Add(Button("Save As...", simpleButtonSaveAs_Click));
            buttons.Controls.Add(Button("Open...", simpleButtonOpen_Click));

            Controls.Add(gridControlFields);
            Controls.Add(lookUpEdit1);
            Controls.Add(buttons);
        }

        private static GridColumn Column(string fieldName, string caption, bool editable)
        {
            var column = new GridColumn { FieldName = fieldName, Caption = caption, Visible = true };
            column.OptionsColumn.AllowEdit = editable;
            return column;
        }

        private static SimpleButton Button(string text, EventHandler click)
        {
            var button = new SimpleButton { Text = text, Width = 90 };
            button.Click += click;
            return button;
        }

        private void lookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            // moving the category binding's position shows that category's fields in the grid
            var cm = BindingContext[lookUpEdit1.Properties.DataSource];
            // GetDataSourceRowIndex finds the row whose AssetCategoryName equals the chosen value.
            // If that is the third row, Position becomes 2 and the child binding lists that
            // category's fields.
            cm.Position = lookUpEdit1.Properties.GetDataSourceRowIndex(lookUpEdit1.Properties.ValueMember, lookUpEdit1.EditValue);
        }

        private void simpleButtonOpen_Click(object sender, EventArgs e)
        {
            // Without a chosen category, the button does nothing.
            if (lookUpEdit1.EditValue == null) return;
            using (var openFileDialog1 = new OpenFileDialog { Filter = _presenter.LoadFileFilter })
            {
                if (openFileDialog1.ShowDialog(this) != DialogResult.OK) return;
                string categoryName = lookUpEdit1.EditValue.ToString();
                try
                {
                    var preloadMessage = _presenter.Preload(openFileDialog1.FileName, categoryName);
                    // A non-empty preload message is a question. Answering No leaves the view
                    // model untouched.
                    if (!string.IsNullOrEmpty(preloadMessage) &&
                        MessageBox.Show(this, preloadMessage, "Warning", MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        return;
                    }
                    // Load changes the flags in the view model. Its returned text is only a
                    // warning, and empty text means nothing to report.
                    var warningMessage = _presenter.Load(openFileDialog1.FileName, categoryName);
                    if (!string.IsNullOrEmpty(warningMessage))
                    {
                        MessageBox.Show(this, warningMessage, "Warning");
                    }
                }
                catch (Exception error)
                {
                    // Any exception from preload or load, including the one for an unknown
                    // extension, ends up in this message box.
                    MessageBox.Show(this, error.Message, "Error");
                }
            }
        }

        private void simpleButtonSaveAs_Click(object sender, EventArgs e)
        {
            if (lookUpEdit1.EditValue == null) return;
            string categoryName = lookUpEdit1.EditValue.ToString();
            // The file name is suggested from the category name; category Pole gives
            // Pole.Extension.xml.
            using (var saveFileDialog1 = new SaveFileDialog { Filter = @"XML Files|*.xml", FileName = string.Format("{0}.Extension.xml", categoryName) })
            {
                if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                {
                    _presenter.Save(saveFileDialog1.FileName, categoryName);
                }
            }
        }
    }
}
