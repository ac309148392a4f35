/*
 * Offers the categories from presenter.ReportCategoryList in a pick-only combo, preselecting the
 * first. Create takes the selected category, closes the dialog with OK and only then calls
 * presenter.CreateReport with it. With no category selected Create does nothing and the dialog
 * stays open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Control;

namespace MyData.Components.CustomReport
{
    /// <summary>
    /// Picks the asset category a new custom report is designed for, then opens the designer.
    /// </summary>
    public class CustomReportCreateDialog : MyDataBaseForm
    {
        private readonly CustomReportCreatePresenter presenter;
        private readonly ComboBoxEdit categoriesComboBoxEdit = new ComboBoxEdit { Name = "categoriesComboBoxEdit", Dock = DockStyle.Top };
        private readonly SimpleButton createButton = new SimpleButton { Name = "createButton", Text = "Create" };
        private readonly SimpleButton cancelButton = new SimpleButton { Name = "cancelButton", Text = "Cancel", DialogResult = DialogResult.Cancel };

        public CustomReportCreateDialog(CustomReportCreatePresenter presenter)
        {
            this.presenter = presenter;
            Text = "Create Custom Report";
            ClientSize = new Size(320, 100);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;

            // The user can only pick listed categories, so EditValue is one of the added items or
            // null.
            categoriesComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            foreach (IAssetCategoryMetadata category in presenter.ReportCategoryList)
            {
                categoriesComboBoxEdit.Properties.Items.Add(category);
            }
            // An empty list leaves nothing selected, and Create then does nothing.
            if (categoriesComboBoxEdit.Properties.Items.Count > 0)
            {
                categoriesComboBoxEdit.SelectedIndex = 0;
            }

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new System.Windows.Forms.Control[] { cancelButton, createButton });
            Controls.Add(new Label { Text = "Asset category:", Dock = DockStyle.Top, Height = 20 });
            Controls.Add(categoriesComboBoxEdit);
            Controls.Add(buttons);
            // Docking lays out from the back of the z-order, so moving the combo to the front
            // docks it after the label, just below it.
            Controls.SetChildIndex(categoriesComboBoxEdit, 0);
            AcceptButton = createButton;
            CancelButton = cancelButton;

            createButton.Click += createButton_Click;
        }

        private void createButton_Click(object sender, EventArgs e)
        {
            // The items are the category objects themselves, so EditValue casts straight back to
            // IAssetCategoryMetadata.
            var category = categoriesComboBoxEdit.EditValue as IAssetCategoryMetadata;
            if (category == null)
            {
                return;
            }
            // The dialog result is set and the dialog closed before CreateReport runs.
            DialogResult = DialogResult.OK;
            Close();
            presenter.CreateReport(category);
        }
    }
}
