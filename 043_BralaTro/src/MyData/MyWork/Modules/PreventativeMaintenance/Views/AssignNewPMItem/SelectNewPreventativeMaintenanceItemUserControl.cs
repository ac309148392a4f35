/*
 * Grid view of PM items newly assigned to assets, handled by a presenter. Initialize must run
 * first because it creates the presenter. Setting PMItemList afterwards hands control to the
 * presenter through OnViewReady, and SetData is how rows reach the grid. The Save button commits
 * pending cell edits, asks the presenter to save, then closes the hosting dialog with OK.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Data.Database;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Data;
using MyData.MyWork.Controls;
using MyData.MyWork.Modules.PreventativeMaintenance.Interface;

namespace MyData.MyWork.Modules.PreventativeMaintenance.Views.AssignNewPMItem
{
    /// <summary>
    /// The PM items just assigned to assets of a program, one row each, where the last done meter
    /// and date are entered; Save stores them.
    /// </summary>
    public class SelectNewPreventativeMaintenanceItemUserControl : XtraUserControl, INewPreventativeMaintenanceItemView
    {
        private readonly GridView gridView;
        private readonly SimpleButton saveButton = new SimpleButton { Text = "Save", Dock = DockStyle.Bottom };
        private SelectNewPreventativeMaintenanceItemPresenter _presenter;
        private IDictionary<IAsset, IPreventativeMaintenanceItem> _pmItemList;

        public SelectNewPreventativeMaintenanceItemUserControl()
        {
            // Column names are property paths on the wrapper; "Asset.AssetID" reads through the
            // nested Asset object.
            gridView = ListGridHelper.AddGrid(this, "pmItems", true, 3, "Asset.AssetID", "Asset.AssetName", "MeterCurrent", "MeterLastDone", "DateLastDone");
            Controls.Add(saveButton);
            saveButton.Click += (s, e) =>
            {
                // Without PostEditor, a value still being typed in a cell would not reach its row
                // before the presenter saves.
                gridView.PostEditor();
                _presenter.SavePmItems();
                // The control closes its dialog only when it sits on a form; standing alone it
                // just saves.
                if (ParentForm != null) ParentForm.DialogResult = DialogResult.OK;
            };
        }

        public void Initialize(IAssetCategoryMetadata assetCategoryMetadata, IDatabaseService databaseService, PMProgramMananger pmProgramMananger, object pmProgramId)
        {
            _presenter = new SelectNewPreventativeMaintenanceItemPresenter(this, databaseService, pmProgramMananger, pmProgramId);
        }

        public IDictionary<IAsset, IPreventativeMaintenanceItem> PMItemList
        {
            get { return _pmItemList; }
            // Requires Initialize to have run, because _presenter is null before that.
            set { _pmItemList = value; _presenter.OnViewReady(); }
        }

        public void SetData(IEnumerable<PreventativeMaintenanceItemWrapper> pmItems)
        {
            // Copies the items into a list so the grid binds to a fixed snapshot.
            gridView.GridControl.DataSource = pmItems.ToList();
        }
    }
}
