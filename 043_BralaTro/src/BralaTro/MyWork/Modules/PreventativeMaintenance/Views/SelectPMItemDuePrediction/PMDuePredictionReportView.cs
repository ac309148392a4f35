/*
 * Builds the due-prediction grid from preventative maintenance items. The slow work runs on a
 * background worker, and a progress form shows how far it has got. SetData counts the items and
 * either empties the grid or opens the progress form and starts the worker. If a load is already
 * running, SetData instead stores the items in _pendingItems, and RunWorkerCompleted starts them
 * before it touches the grid. DoWork walks the category metadata and turns each item that matches
 * an asset into a wrapper through GetItemWrapper. Refresh rebuilds one wrapper from a fresh
 * database read and swaps it into the binding source.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Controls.ProgressControl;
using Cysalix.Data.Database;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Data;
using MyData.MyWork.Modules.PreventativeMaintenance.Interface;
using DevExpress.XtraGrid;
using Cysalix.Common.Util;
using log4net;

namespace MyData.MyWork.Modules.PreventativeMaintenance.Views.SelectPMItemDuePrediction
{
    public class PMDuePredictionReportView : IPMDuePredictionReportView
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof (PMDuePredictionReportView));
        /// <summary>
        /// Created lazily by SetData and disposed and set to null when a run completes, so each
        /// load after that gets a new form.
        /// </summary>
        private ProgressForm _progressForm;
        private readonly BindingSource _bindingSource;
        private readonly GridControl _gridControl;
        private readonly BackgroundWorker _backgroundWorker;
        private readonly Control _parentControl;
        private readonly IEnumerable<IAssetCategoryMetadata> _assetCategoryMetadatas;
        private readonly IDatabaseService _databaseService;
        /// <summary>
        /// Holds only the latest items sent while a run was busy, because every such SetData call
        /// overwrites it.
        /// </summary>
        private IEnumerable<IPreventativeMaintenanceItem> _pendingItems;

        /// <summary>
        /// Assigned only in the constructor, so the presenter always receives -1 from this view.
        /// </summary>
        private int _internalId;
        public int InternalID
        {
            get { return _internalId; }
        }

        public PMDuePredictionReportView(
            IEnumerable<IAssetCategoryMetadata> assetCategoryAssetCategoryMetadatases, 
            IDatabaseService databaseService, 
            BindingSource bindingSource, 
            GridControl gridControl, 
            Control parentControl)
        {
            _assetCategoryMetadatas = assetCategoryAssetCategoryMetadatases;
            _databaseService = databaseService;
            _bindingSource = bindingSource;
            _gridControl = gridControl;
            _parentControl = parentControl;

            // The handlers are attached once here, and the same worker is reused for every load.
            _backgroundWorker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            _backgroundWorker.DoWork += backgroundWorker_DoWork;
            _backgroundWorker.ProgressChanged += backgroundWorker_ProgressChanged;
            _backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;

            _internalId = -1; //Do not filter
        }

        /// <summary>
        /// Set data for main grid
        /// </summary>
        /// <param name="pmItems"></param>
        public void SetData(IEnumerable<IPreventativeMaintenanceItem> pmItems)
        {
            // The total sizes the progress form through TotalTask below.
            int rowCount = EnumerableHelper.Count(pmItems);

            if(rowCount == 0)
            {
                // A Type as DataSource gives the BindingSource an empty list of that type, so the
                // grid clears but keeps its wrapper columns.
                _bindingSource.DataSource = typeof (PMItemDuePredictionWrapper);
                return;
            }

            // A form still open from a running load is reused rather than replaced.
            if (_progressForm == null)
            {
                _progressForm = new ProgressForm();
            }

            _progressForm.Status = string.Format("Loading data...");
            if(!_progressForm.Visible)
                _progressForm.Show(_parentControl);
            _progressForm.TotalTask = rowCount;
            _progressForm.ShowProgress = ProgressForm.ProgressStyle.ShowProgressInCaption;

            // CancelAsync only sets a flag; IsBusy stays true until the running worker finishes,
            // so the new items are kept and started from RunWorkerCompleted.
            if (_backgroundWorker.IsBusy)
            {
                _pendingItems = pmItems;
                _backgroundWorker.CancelAsync();
            }
            // If a run was busy above, this is skipped and the stored items start from
            // RunWorkerCompleted instead.
            if (!_backgroundWorker.IsBusy)
            {
                _backgroundWorker.RunWorkerAsync(pmItems);
            }
        }

        #region Async Loading Data

        /// <summary>
        /// Runs off the UI thread and collects the rows into one list, which it hands back through
        /// e.Result.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            IList<PMItemDuePredictionWrapper> dataSource = new List<PMItemDuePredictionWrapper>();

            var backgroundWorker = sender as BackgroundWorker;
            // Cancellation is checked only here, before any work, so a run that has entered the
            // loop finishes all categories before queued items start.
            if (backgroundWorker != null)
                if (backgroundWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

            // If the argument is not a PM item sequence, the method returns with e.Result left
            // null.
            var pmItems = e.Argument as IEnumerable<IPreventativeMaintenanceItem>;
            if (pmItems == null)
                return;

            // Each category loads its own associations and asset lookup for its own items, so each
            // item gives at most one row.
            foreach (var metadata in _assetCategoryMetadatas)
            {

                IAssetAssociationManager assetAssociationManager = new AssetAssociationManager(_databaseService);
                // Associations are looked up by the category's display name, while items are
                // matched to it by Identifier.
                var assetAssociationsDataRows = assetAssociationManager.LoadAssetAssociationsForCategory(metadata.UIMetadata.DisplayName);

                // Get asset lookup table for PM item
                var assetdictionary = PreventativeMaintenanceHelper.GetAssetLookupTable(metadata, _databaseService,
                    assetAssociationsDataRows);


                // The counter restarts for every category. With 3 items in the first category and
                // 2 in the second, the values reported are 1, 2, 3, then 1, 2.
                int progress = 1;
                // Items whose AssetCategory matches no metadata entry produce no row, no warning
                // and no progress.
                foreach (var pmItem in pmItems.Where(p => p.AssetCategory == metadata.Identifier))
                {

                    if (assetdictionary.ContainsKey(pmItem.UniqueID))
                    {
                        var item = GetItemWrapper(pmItem, assetdictionary[pmItem.UniqueID], metadata, assetAssociationsDataRows);

                        // A null wrapper or a missing due date is logged with the same message as
                        // a missing asset.
                        if (item != null && item.DueDate.HasValue)
                            dataSource.Add(item);
                        else
                            Logger.Warn("Asset unique id " + pmItem.UniqueID + " not existed in the database");
                    }
                    else
                    {
                        Logger.Warn("Asset unique id " + pmItem.UniqueID + " not existed in the database");
                    }
                    _backgroundWorker.ReportProgress(progress);
                    progress++;
                }
                // The same list is assigned after each category, so by the end it holds rows from
                // all of them. With no metadata at all, Result stays null.
                e.Result = dataSource;
            }


        }

        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The raw per-category count is passed on, not a percentage.
            _progressForm.Progress = e.ProgressPercentage;
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The finished run's result is discarded and the progress form stays open. Only the
            // last queued run ever binds the grid. IsBusy is already false while this event runs,
            // so the restart is allowed.
            if (_pendingItems != null)
            {
                var pending = _pendingItems;
                _pendingItems = null;
                _backgroundWorker.RunWorkerAsync(pending);
                return;
            }

            // On an error or a cancellation the grid keeps its previous data, wrapped in
            // BeginUpdate and EndUpdate.
            _gridControl.BeginUpdate();
            if (e.Error != null)
                Logger.Error("Loading PM due prediction data failed", e.Error);
            else if (!e.Cancelled)
                _bindingSource.DataSource = e.Result;
            _gridControl.EndUpdate();

            // Clearing the field makes the next SetData create a fresh form.
            if (_progressForm != null)
            {
                _progressForm.Hide();
                _progressForm.Dispose();
                _progressForm = null;
            }
        }
        #endregion

        /// <summary>
        /// Rebuilds one row from a fresh copy of the item. It reuses the asset held by the old
        /// wrapper instead of rebuilding the lookup table.
        /// </summary>
        public void Refresh(PMItemDuePredictionWrapper pmItemWrapper)
        {
            var persistenceManager =
                PreventativeMaintenanceMainPresenter.PreventativeMaintenanceEntityManager.EntityFactory.
                    CreatePersistenceManager();

            //get the object from the db to make sure this is the latest value
            var updatedPmItem = PreventativeMaintenanceMainPresenter.PreventativeMaintenanceEntityManager.
                GetObjectByID<IPreventativeMaintenanceItem>(persistenceManager, ((Cysalix.Data.Entity.IPersistenceObject)pmItemWrapper.PmItem).UniqueId);

            foreach (var metadata in _assetCategoryMetadatas)
            {
                // Only the metadata whose Identifier equals the item's category is processed. If
                // none matches, the old row stays.
                if (metadata.Identifier != updatedPmItem.AssetCategory)
                    continue;
                IAssetAssociationManager assetAssociationManager = new AssetAssociationManager(_databaseService);
                var assetAssociationsDataRows = assetAssociationManager.LoadAssetAssociationsForCategory(metadata.UIMetadata.DisplayName);

                var item = GetItemWrapper(updatedPmItem, pmItemWrapper.Asset, metadata, assetAssociationsDataRows);

                // The old row is replaced by the item's row in its own category, if it still has a
                // due date.
                _gridControl.BeginUpdate();
                _bindingSource.Remove(pmItemWrapper);
                if (item != null && item.DueDate.HasValue)
                    _bindingSource.Add(item);
                _gridControl.EndUpdate();
            }


        }

        /// <summary>
        /// Returns null when neither branch applies. If MeterInterval and MeterLastDone are both
        /// set, only the meter path is tried, and a missing status or MeterPerDay gives null even
        /// when day data exist.
        /// </summary>
        private PMItemDuePredictionWrapper GetItemWrapper(
            IPreventativeMaintenanceItem pmItem, 
            IAsset asset, 
            IAssetCategoryMetadata metadata,
            IEnumerable<DataRow> assetAssociationsDataRows
            )
        {
            PMItemDuePredictionWrapper item = null;
            
            if (pmItem.PMProgram.MeterInterval != null && pmItem.MeterLastDone != null)
            {
                // The status supplies MeterPerDay and is passed to the meter-based wrapper
                // constructor.
                var status = StatusHelper.GetStatus(_databaseService, pmItem.UniqueID, metadata.Identifier);

                if (status != null)
                {
                    if (status.MeterPerDay != null)
                    {
                        var averageMeterPerDay = StatusHelper.GetMaxMeterByID(_databaseService, pmItem.UniqueID,
                            metadata.Identifier);

                        item = new PMItemDuePredictionWrapper(pmItem, asset, status, assetAssociationsDataRows, _databaseService,
                                                              averageMeterPerDay);
                    }
                }
            }

            else if(pmItem.PMProgram.DaysInterval != null && pmItem.DateLastDone != null)
            {

                // The days-based wrapper also receives the GetMaxMeterByID result, but no status.
                var averageMeterPerDay = StatusHelper.GetMaxMeterByID(_databaseService, pmItem.UniqueID,
                            metadata.Identifier);

                item = new PMItemDuePredictionWrapper(pmItem, asset, _databaseService, averageMeterPerDay, assetAssociationsDataRows);
            }

            return item;
        }
    }
}
