/*
 * A dialog that lists work activity actions for one asset category. The combo box is filled from
 * the asset register service, and each change of its selection passes the chosen category's
 * identifier to the embedded list control through SelectAsset. A category passed to the
 * constructor is preselected and locked; otherwise the first category is chosen. When the list
 * control reports selected actions, they are stored in SelectedActions for the caller to read
 * after the dialog closes.
 */
namespace MyData.MyWork.Controls
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using MyData.Components.AssetRegister.Data.Metadata;
    using MyData.Components.Control;
    using MyData.Components.Services;
    using MyData.MyWork.Entity.XPO;
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;

    public class WorkActivityActionListViewForm : MyDataBaseForm
    {
        private IContainer components = null;
        private ComboBoxEdit assetCategoryComboBoxEdit;
        /// <summary>
        /// Holds the most recent array raised by the list control's ActionItemsSelected event; it
        /// stays null until that event fires.
        /// </summary>
        internal WorkActivityAction[] SelectedActions;
        private LabelControl labelControl1;
        private WorkActivityActionListViewUserControl workActivityActionListViewUserControl1;

        public WorkActivityActionListViewForm(IAssetRegisterService assetProvider, IAssetCategoryMetadata asset)
        {
            this.InitializeComponent();
            this.assetCategoryComboBoxEdit.Properties.BeginUpdate();
            this.assetCategoryComboBoxEdit.Properties.Items.AddRange((IAssetCategoryMetadata[]) assetProvider.GetAllAssetCategories().ToArray<IAssetCategoryMetadata>());
            // The handler is attached before the initial selection below, so setting SelectedItem
            // or SelectedIndex also runs it.
            this.assetCategoryComboBoxEdit.SelectedIndexChanged += new EventHandler(this.assetCategoryComboBoxEdit_SelectedIndexChanged);
            this.assetCategoryComboBoxEdit.Properties.EndUpdate();
            if (asset != null)
            {
                this.assetCategoryComboBoxEdit.SelectedItem = asset;
                this.workActivityActionListViewUserControl1.SelectAsset(asset.Identifier);
                // Locking the combo box keeps the dialog on the category the caller supplied.
                this.assetCategoryComboBoxEdit.Properties.ReadOnly = true;
            }
            else if (assetProvider.AssetCategoriesCount > 0)
            {
                // This runs only when the service reports at least one category.
                this.assetCategoryComboBoxEdit.SelectedIndex = 0;
            }
            this.workActivityActionListViewUserControl1.ActionItemsSelected += new WorkActivityActionListViewUserControl.ActionItemsSelectedHandler(this.workActivityActionListViewUserControl1_ActionItemsSelected);
        }

        private void assetCategoryComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With nothing selected (index -1), an empty identifier is passed instead of reading
            // EditValue, which would be null.
            string str = (this.assetCategoryComboBoxEdit.SelectedIndex == -1) ? string.Empty : (this.assetCategoryComboBoxEdit.EditValue as IAssetCategoryMetadata).Identifier;
            this.workActivityActionListViewUserControl1.SelectAsset(str);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.assetCategoryComboBoxEdit = new ComboBoxEdit();
            this.labelControl1 = new LabelControl();
            this.workActivityActionListViewUserControl1 = new WorkActivityActionListViewUserControl();
            ((ISupportInitialize) this.assetCategoryComboBoxEdit.Properties).BeginInit();
            base.SuspendLayout();
            this.assetCategoryComboBoxEdit.Location = new System.Drawing.Point(0x60, 7);
            this.assetCategoryComboBoxEdit.Name = "assetCategoryComboBoxEdit";
            this.assetCategoryComboBoxEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.assetCategoryComboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.assetCategoryComboBoxEdit.Size = new System.Drawing.Size(0xcd, 20);
            this.assetCategoryComboBoxEdit.TabIndex = 1;
            this.labelControl1.Location = new System.Drawing.Point(13, 10);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(0x3f, 13);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "Select Asset:";
            this.workActivityActionListViewUserControl1.Dock = DockStyle.Bottom;
            this.workActivityActionListViewUserControl1.Location = new System.Drawing.Point(0, 0x21);
            this.workActivityActionListViewUserControl1.Name = "workActivityActionListViewUserControl1";
            this.workActivityActionListViewUserControl1.Size = new System.Drawing.Size(0x28d, 520);
            this.workActivityActionListViewUserControl1.TabIndex = 3;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0x28d, 0x229);
            base.Controls.Add(this.workActivityActionListViewUserControl1);
            base.Controls.Add(this.labelControl1);
            base.Controls.Add(this.assetCategoryComboBoxEdit);
            base.FormBorderStyle = FormBorderStyle.Fixed3D;
            base.MaximizeBox = false;
            base.Name = "WorkActivityActionListViewForm";
            base.SizeGripStyle = SizeGripStyle.Hide;
            this.Text = "Work Activity Actions";
            ((ISupportInitialize) this.assetCategoryComboBoxEdit.Properties).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void workActivityActionListViewUserControl1_ActionItemsSelected(WorkActivityAction[] actions)
        {
            this.SelectedActions = actions;
        }
    }
}
