/*
 * Lists raw energy activity records in a read-only grid and opens an edit dialog for the focused
 * row, while a sealed subclass scopes the list to the asset of the enclosing AssetRecordView and
 * adds create and remove. LoadData builds the filtered collection on the unitOfWork field, which
 * only Initialize assigns. Each add, edit or remove works in its own fresh UnitOfWork, commits it
 * after the user confirms, then reloads the shared collection so the grid shows the change.
 */
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using MyData.Components;
using MyData.Components.Search;
using MyData.Components.Services;
using MyData.SustainabilityModule.Entity.XPO;
using MyData.Util;
using DevExpress.Data.Filtering;

namespace MyData.SustainabilityModule.Controls
{
    internal partial class BaseEnergyActivityRawDataGridControl : BaseListViewGridControl
    {
        protected UnitOfWork unitOfWork;
        protected XPCollection<EnergyActivityDataRawXPO> rawDataList = null;
        protected IAssetRegisterService assetRegisterService = null;
        protected IAssetSearchService assetSearchService = null;
        protected MyData.Components.GIS.IGisProductLocator gisProductLocator = null;
        internal IAssetRegisterService AssetRegisterService { set { assetRegisterService = value; } }
        internal IAssetSearchService AssetSearchService { set { assetSearchService = value; } }
        internal MyData.Components.GIS.IGisProductLocator GisProductLocator { set { gisProductLocator = value; } }

        public BaseEnergyActivityRawDataGridControl()
        {
            InitializeComponent();
        }

        protected override void OnRefreshButtonClick()
        {
            RefreshData(); 
        }

        protected virtual void RefreshData()
        {
            gridControl.BeginUpdate();
            
            // rawDataList stays null until LoadData runs, so before that a refresh only redraws
            // the grid.
            if(rawDataList != null)
                rawDataList.Reload();

            gridControl.RefreshDataSource(); 
            gridControl.EndUpdate();
        }

        protected override void OnEditButtonClick()
        {
            // A negative handle means no data row is focused, such as a group row or an empty
            // grid.
            if (gridView.FocusedRowHandle < 0)
                return;

            EnergyActivityDataRawXPO data = gridView.GetRow(gridView.FocusedRowHandle) as EnergyActivityDataRawXPO;
            if (data == null)
                return;

            // The row is fetched again by Oid in a separate unit, so changes made in the dialog
            // stay out of the grid's session until committed; cancelling just drops that unit.
            var uow = new UnitOfWork();
            var dataForUoW = uow.GetObjectByKey<EnergyActivityDataRawXPO>(data.Oid);

            EnergyActivityRawDataForm editForm = new EnergyActivityRawDataForm(assetRegisterService, assetSearchService, gisProductLocator, dataForUoW);
            DialogResult result = editForm.ShowDialog(this);
            if (result == DialogResult.OK && uow.InTransaction)
            {
                uow.CommitTransaction();

                // data belongs to the grid's session, so it is reloaded to pick up the values
                // committed through the other unit.
                data.Reload();
                RefreshData();
            }

            editForm.Dispose();
        }

        internal void Initialize()
        {
            unitOfWork = new UnitOfWork();
        }
    }

    internal sealed partial class EnergyActivityRawDataGridControlAssetRegister : BaseEnergyActivityRawDataGridControl
    {
        public EnergyActivityRawDataGridControlAssetRegister() : base()
        {
            InitializeComponent();
        }

        protected override void OnAddButtonClick()
        {
            var assetRecordForm = FindForm() as AssetRecordView;
            if (assetRecordForm != null)
            {
                var uow = new UnitOfWork();
                var data = new EnergyActivityDataRawXPO(uow);
                // New records carry the same two fields that LoadData filters on, so they show up
                // in this grid after the refresh.
                data.AssetCategory = assetRecordForm.AssetCategoryName;
                data.AssetUniqueID = assetRecordForm.AssetInternalId;

                EnergyActivityRawDataForm editForm = new EnergyActivityRawDataForm(assetRegisterService, assetSearchService, gisProductLocator, data);
                DialogResult result = editForm.ShowDialog(this);
                if (result == DialogResult.OK && uow.InTransaction)
                {
                    uow.CommitTransaction();

                    RefreshData();
                }

                editForm.Dispose();
            }
        }

        protected override void OnRefreshButtonClick()
        {
            var assetRecordForm = FindForm() as AssetRecordView;
            if (assetRecordForm != null)
            {
                // The collection is built on the first refresh only; later refreshes reload that
                // same filtered collection.
                if (rawDataList == null)
                    LoadData(assetRecordForm.AssetCategoryName, assetRecordForm.AssetInternalId);

                RefreshData();
            }
        }

        protected override void OnRemoveButtonClick()
        {
            if (gridView.FocusedRowHandle < 0)
                return;

            EnergyActivityDataRawXPO data = gridView.GetRow(gridView.FocusedRowHandle) as EnergyActivityDataRawXPO;
            var uow = new UnitOfWork();
            // As in editing, the row is fetched into a fresh unit so the delete is committed apart
            // from the grid's session.
            var dataForUoW = uow.GetObjectByKey<EnergyActivityDataRawXPO>(data.Oid);
            
            var dialog = XtraMessageBox.Show(this, "This operation will remove the selected data. Please \n\rclick OK to comfirm.", "Removing data", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
            if(dialog == DialogResult.OK)
            {
                dataForUoW.Delete();
                uow.CommitTransaction();

                RefreshData(); 
            }
        }

        internal void LoadData(string assetCategory, int uniqueId)
        {
            // The arguments bind to the two placeholders in order, so ("Building", 42) selects
            // records whose AssetCategory is "Building" and AssetUniqueID is 42.
            string filter = "AssetCategory = ? AND AssetUniqueID = ?";
            var criteria = CriteriaOperator.Parse(filter, assetCategory, uniqueId);
            rawDataList = new XPCollection<EnergyActivityDataRawXPO>(unitOfWork, criteria);
            gridControl.DataSource = rawDataList;
        }
    }
}
