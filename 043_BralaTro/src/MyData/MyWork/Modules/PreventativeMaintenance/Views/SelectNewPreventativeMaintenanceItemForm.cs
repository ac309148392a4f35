/*
 * Dialog that hosts the new item user control. The constructor initializes the control with the
 * metadata, database service, program manager and program id, and only then gives it the item
 * dictionary. Cancel closes the dialog with a Cancel result.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Cysalix.Data.Database;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Control;
using MyData.Data;
using MyData.MyWork.Modules.PreventativeMaintenance.Interface;
using MyData.MyWork.Modules.PreventativeMaintenance.Views.AssignNewPMItem;

namespace MyData.MyWork.Modules.PreventativeMaintenance.Views
{
    public partial class SelectNewPreventativeMaintenanceItemForm : MyDataBaseForm
    {
        public SelectNewPreventativeMaintenanceItemForm(IAssetCategoryMetadata assetCategoryMetadata,
            IDictionary<IAsset, IPreventativeMaintenanceItem> PMItems,
            IDatabaseService databaseService,
            PMProgramMananger pmProgramMananger,
            object pmProgramId)
        {
            InitializeComponent();

            // Initialize runs before PMItemList is assigned, so the control already has its
            // services when it receives the items.
            selectNewPreventativeMaintenanceItemUserControl.Initialize(assetCategoryMetadata, databaseService, pmProgramMananger, pmProgramId);
            selectNewPreventativeMaintenanceItemUserControl.PMItemList = PMItems;
        }

        /// <summary>
        /// DialogResult is set before Close so the caller of ShowDialog sees Cancel.
        /// </summary>
        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
