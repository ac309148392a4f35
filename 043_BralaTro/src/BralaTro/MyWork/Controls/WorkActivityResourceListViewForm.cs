/*
 * Lets the user pick an asset category and records which resource item they choose in the embedded
 * list control. The constructor fills the combo box from the asset register service, then either
 * locks it to the given category or selects the first one. Each category change passes that
 * category's identifier to the list control. The list control's selection event stores the chosen
 * item in a field the caller can read.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Component;
using MyData.Components.Control;
using MyData.Components.Services;
using MyData.MyWork.Entity.XPO;
using System.Linq;

#endregion Using Directives

namespace MyData.MyWork.Controls
{
    public partial class WorkActivityResourceListViewForm : MyDataBaseForm
    {
        /// <summary>
        /// Null until the list control raises ResourceItemSelected; each later event overwrites it.
        /// </summary>
        internal WorkActivityResourceItem SelectedResourceItem;

        public WorkActivityResourceListViewForm(IAssetRegisterService assetRegisterService, IAssetCategoryMetadata asset)
        {
            this.InitializeComponent();

            this.assetCategoryComboBoxEdit.Properties.BeginUpdate();
            this.assetCategoryComboBoxEdit.Properties.Items.AddRange(assetRegisterService.GetAllAssetCategories().ToArray());
            // The handler is attached before SelectedItem or SelectedIndex is set below, so those
            // assignments also reach it and refresh the list.
            this.assetCategoryComboBoxEdit.SelectedIndexChanged += this.assetCategoryComboBoxEdit_SelectedIndexChanged;
            this.assetCategoryComboBoxEdit.Properties.EndUpdate();

            if (asset != null)
            {
                this.assetCategoryComboBoxEdit.SelectedItem = asset;
                this.workActivityResourceListViewUserControl1.SelectAsset((asset as IMetadata).Identifier);
                // Read-only keeps the user on the category that was passed in.
                this.assetCategoryComboBoxEdit.Properties.ReadOnly = true;
            }
            else if (assetRegisterService.AssetCategoriesCount > 0)
            {
                // Selecting index 0 fires the handler, which loads the first category's resources;
                // with no categories nothing is selected.
                this.assetCategoryComboBoxEdit.SelectedIndex = 0;
            }
            this.workActivityResourceListViewUserControl1.ResourceItemSelected += this.workActivityResourceListViewUserControl1_ResourceItemSelected;
        }

        private void assetCategoryComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1 (nothing selected) gives an empty identifier; otherwise EditValue is cast
            // to IMetadata to read its Identifier.
            var assetId = this.assetCategoryComboBoxEdit.SelectedIndex == -1 ? string.Empty : ((IMetadata)(this.assetCategoryComboBoxEdit.EditValue as IAssetCategoryMetadata)).Identifier;
            this.workActivityResourceListViewUserControl1.SelectAsset(assetId);
        }

        private void workActivityResourceListViewUserControl1_ResourceItemSelected(WorkActivityResourceItem resourceItem)
        {
            SelectedResourceItem = resourceItem;
        }
    }
}
