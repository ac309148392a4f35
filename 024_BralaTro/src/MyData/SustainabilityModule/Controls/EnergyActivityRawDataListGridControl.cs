using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using MyData.SustainabilityModule.Entity.XPO;

namespace MyData.SustainabilityModule.Controls
{
    /// <summary>
    /// The raw energy records of every asset category (and those with no asset): add, edit and
    /// remove through the record form, each in its own unit of work.
    /// </summary>
    internal sealed class EnergyActivityRawDataListGridControl : BaseEnergyActivityRawDataGridControl
    {
        protected override void OnAddButtonClick()
        {
            var uow = new UnitOfWork();
            var data = new EnergyActivityDataRawXPO(uow);

            using (var editForm = new EnergyActivityRawDataForm(assetRegisterService, assetSearchService, gisProductLocator, data))
            {
                if (editForm.ShowDialog(this) == DialogResult.OK)
                {
                    uow.CommitChanges();
                    RefreshData();
                }
            }
        }

        protected override void OnRemoveButtonClick()
        {
            var data = gridView.GetRow(gridView.FocusedRowHandle) as EnergyActivityDataRawXPO;
            if (data == null)
                return;

            if (XtraMessageBox.Show(this, Constants.REMOVE_WARNING_MESSAGE, Constants.REMOVE_DIALOG_CAPTION_MESSAGE, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) != DialogResult.OK)
                return;

            var uow = new UnitOfWork();
            uow.GetObjectByKey<EnergyActivityDataRawXPO>(data.Oid).Delete();
            uow.CommitChanges();
            RefreshData();
        }

        /// <summary>
        /// The records of the known asset categories and those with no category: bound on the
        /// first call, read again on each.
        /// </summary>
        internal void LoadData()
        {
            if (rawDataList == null)
            {
                rawDataList = new XPCollection<EnergyActivityDataRawXPO>(unitOfWork, Utilities.GetAssetCateogryCriteriaOperator(assetRegisterService));
                gridControl.DataSource = rawDataList;
            }
            RefreshData();
        }
    }
}
