/*
 * Fills a grid with overdue preventative maintenance rows for fleet assets, building them on a
 * BackgroundWorker while a progress form is shown. SetData starts a load, or, while a load is
 * running, cancels it and keeps the newest request in _pendingItems. RunWorkerCompleted then
 * starts that request in place of binding the old result. DoWork sorts the items, matches each one
 * to a fleet asset from a lookup, wraps it with the asset's maximum meter reading, and lets
 * PreventativeMaintenanceHelper add overdue rows. It skips programs already covered for that
 * asset. Refresh rebuilds a single grid row from a freshly loaded item and keeps the link between
 * paired rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Common.Util;
using Cysalix.Controls.ProgressControl;
using Cysalix.Data.Database;
using Cysalix.Data.Database.Interface;
using log4net;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.FleetAndPlantManagement.PreventativeMaintenance;
using MyData.FleetAndPlantManagement.Reports.FleetActivityBasedCostingReport;
using MyData.MyWork.Modules.PreventativeMaintenance;
using MyData.MyWork.Modules.PreventativeMaintenance.Interface;
using DevExpress.XtraGrid;

namespace MyData.FleetAndPlantManagement.Modules.PreventativeMaintenance.Views
{
    /// <summary>
    /// The preventative maintenance overdue report view
    /// </summary>
    public class PreventativeMaintenanceOverdueReportView : IPreventativeMaintenanceDueReportView
    {
        #region Fields

        private static readonly ILog Logger = LogManager.GetLogger(typeof(PreventativeMaintenanceOverdueReportView));
        /// <summary>
        /// Created by SetData when needed and disposed and cleared when a load finishes without a
        /// queued request, so each load that completes leaves no form behind.
        /// </summary>
        private ProgressForm _progressForm;
        private readonly BindingSource _bindingSource;
        private readonly GridControl _gridControl;
        private readonly BackgroundWorker _backgroundWorker;
        private readonly Control _parentControl;
        private string _assetCategory;
        private int _internalID;
        private readonly IAssetCategoryMetadata _metadata;
        private readonly IDatabaseService _databaseService;
        /// <summary>
        /// Set only by a non-empty SetData call. Both DoWork and Refresh read it as the date that
        /// decides whether an item is overdue.
        /// </summary>
        private DateTime _reportDate;
        /// <summary>
        /// Only one request is kept, so a second SetData during the same busy run replaces the
        /// first queued sequence.
        /// </summary>
        private IEnumerable<IPreventativeMaintenanceItem> _pendingItems;

        #endregion

        #region Properties
        /// <summary>
        /// Gets the asset category
        /// </summary>
        public string AssetCategory
        {
            get { return _assetCategory; }
        }

        /// <summary>
        /// Gets the internal ID
        /// </summary>
        public int InternalID
        {
            get { return _internalID; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="PreventativeMaintenanceOverdueReportView"/> class
        /// </summary>
        public PreventativeMaintenanceOverdueReportView(IAssetCategoryMetadata assetCategoryMetadata, IDatabaseService databaseService, BindingSource bindingSource, GridControl gridControl, Control parentControl)
        {
            _metadata = assetCategoryMetadata;
            _bindingSource = bindingSource;
            _parentControl = parentControl;
            _databaseService = databaseService;

            _bindingSource = bindingSource;
            _gridControl = gridControl;
            _parentControl = parentControl;
            // One worker is reused for every load, and its three handlers are attached once here.
            _backgroundWorker = new BackgroundWorker();
            // Required to report progress
            _backgroundWorker.WorkerReportsProgress = true;
            // Required to cancel pending background process
            _backgroundWorker.WorkerSupportsCancellation = true;
            
            // DoWork runs on a thread-pool thread. ProgressChanged and RunWorkerCompleted are
            // raised through the synchronization context that was current when RunWorkerAsync was
            // called, which is what lets them touch the form and the grid.
            _backgroundWorker.DoWork += backgroundWorker_DoWork;
            _backgroundWorker.ProgressChanged += backgroundWorker_ProgressChanged;
            _backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Starts an asynchronous rebuild of the grid from pmItems as of updateDate. Example: 40
        /// items set TotalTask to 40 before the worker starts.
        /// </summary>
        public void SetData(IEnumerable<IPreventativeMaintenanceItem> pmItems, DateTime updateDate)
        {
            // Count enumerates pmItems here, and DoWork enumerates it again. A null sequence
            // throws from Count. An empty sequence clears the grid and returns without touching
            // the worker, the progress form or _reportDate.
            var totalRows = pmItems.Count();
            if (totalRows == 0)
            {
                _bindingSource.DataSource = null;
                return;
            }

            _reportDate = updateDate;
            if (_progressForm == null)
            {
                _progressForm = new ProgressForm();
            }
            _progressForm.Status = string.Format("Loading data...");

            if (!_progressForm.Visible)
            {
                // The form is shown with _parentControl as its owner only if it is not already
                // visible, so repeated calls during a load reuse the open form.
                _progressForm.Show(_parentControl);
            }

            _progressForm.TotalTask = totalRows;
            _progressForm.ShowProgress = ProgressForm.ProgressStyle.Determined;

            // While a run is busy, CancelAsync only raises a flag. IsBusy usually stays true just
            // after it, so the new request is kept and started once the earlier run completes.
            if (_backgroundWorker.IsBusy)
            {
                _backgroundWorker.CancelAsync();
                _pendingItems = pmItems;
            }
            else
            {
                _backgroundWorker.RunWorkerAsync(pmItems);
            }
        }

        
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Cancellation is checked once, before any work. A cancel that arrives later doesn't
            // stop the loop; its result is dropped because RunWorkerCompleted starts the queued
            // request first.
            var worker = sender as BackgroundWorker;
            if (worker != null && worker.CancellationPending)
            {
                e.Cancel = true;
                return;
            }

            // An argument of another type ends the run with a null Result, which
            // RunWorkerCompleted then binds, clearing the grid.
            var pmItems = e.Argument as IEnumerable<IPreventativeMaintenanceItem>;
            if (pmItems == null)
            {
                return;
            }

            // Each asset's items end up together in ascending DependLevel order, and the
            // dependency check below depends on that order.
            var orderedItems = from pi in pmItems
                               orderby pi.AssetCategory, 
                                pi.UniqueID,
                                pi.PMProgram.DependLevel
                               select pi;

            // The lookup is keyed by the same ID as pmItem.UniqueID. Items whose ID is missing are
            // logged and produce no row.
            var lookupAssets = PreventativeMaintenanceHelper.GetFleetAssetLookupTable(_metadata, _databaseService);
      
            IList<PMItemSplitViewFleetWrapper> wrapperSet = new List<PMItemSplitViewFleetWrapper>();

            // Identify whether PM programs has been loaded for each asset
            var addedPrograms = new Dictionary<int, List<IPreventativeMaintenanceProgram>>();
            // index counts the items that reach ReportProgress, starting at 1, so the first report
            // is 1.
            var index = 1;
            foreach (var pmItem in orderedItems)
            {
                var assetID = pmItem.UniqueID;
                if (lookupAssets.ContainsKey(assetID))
                {
                    // Trace for one asset: program A adds an overdue row and is recorded. Program
                    // B, which depends on A, is recorded and skipped without a row. Program C,
                    // which depends on B, is then skipped as well. A program already recorded is
                    // skipped outright.
                    if (addedPrograms.ContainsKey(assetID))
                    {
                        if (addedPrograms[assetID].Contains(pmItem.PMProgram))
                        {
                            continue;
                        }

                        // Add new PM program
                        if (addedPrograms[assetID].Any(pm => pm == pmItem.PMProgram.DependedPmProgram))
                        {
                            addedPrograms[assetID].Add(pmItem.PMProgram);
                            continue;
                        }
                    }
                    else
                    {
                        addedPrograms.Add(assetID, new List<IPreventativeMaintenanceProgram>());
                    }

                    // Runs one meter query per item that gets this far, on the worker thread.
                    var maxMeter = FleetStatusHelper.GetMaxMeterByFleetID(_databaseService, pmItem.UniqueID);
                    
                    var pmItemFleet = new PreventativeMaintenanceFleetItemWrapper(pmItem, lookupAssets[assetID], _databaseService, maxMeter);

                    // Add overdue PM program
                    var count = wrapperSet.Count;
                    PreventativeMaintenanceHelper.AddPreventativeMaintenanceOverdueFleetItemWrapperItem(wrapperSet, pmItemFleet, _reportDate);

                    // If overdue day or overdue meter is added has been added, set it to added overdue program
                    if (wrapperSet.Count > count)
                    {
                        // Only programs that produced at least one row are recorded. A program
                        // that is not overdue therefore leaves its dependants to be checked on
                        // their own.
                        addedPrograms[assetID].Add(pmItem.PMProgram);
                    }
                }
                else
                {
                    Logger.Warn("Asset " + assetID + "does not existed in the database");
                }
                // Items skipped by continue never reach here, so the last value reported can be
                // lower than TotalTask.
                _backgroundWorker.ReportProgress(index);
                index ++;
            }

            // This list becomes the grid's DataSource in RunWorkerCompleted, unless a queued
            // request replaces it.
            e.Result = wrapperSet;
        }

        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressPercentage carries the running item count from DoWork, not a 0 to 100 value,
            // and is set against the TotalTask count.
            _progressForm.Progress = e.ProgressPercentage;
        }

        /// <summary>
        /// Also runs after a cancelled or failed run. In that case e.Result is not a usable list,
        /// and unless a queued load is started, the progress form is disposed so the next load
        /// creates a new one.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (_pendingItems != null)
            {
                // _pendingItems is cleared before the restart, so the next completion binds its
                // result instead of restarting again.
                var nextItems = _pendingItems;
                _pendingItems = null;
                _backgroundWorker.RunWorkerAsync(nextItems);
                return;
            }

            // On error the grid keeps the data it had. BeginUpdate and EndUpdate batch the change
            // into one repaint.
            _gridControl.BeginUpdate();
            if (e.Error != null)
            {
                Logger.Error("Loading preventative maintenance overdue items failed", e.Error);
            }
            else if (!e.Cancelled)
            {
                _bindingSource.DataSource = e.Result;
            }
            _gridControl.EndUpdate();

            if (_progressForm != null)
            {
                _progressForm.Hide();
                _progressForm.Dispose();
                _progressForm = null;
            }
        }

        /// <summary>
        /// Assigns the asset.
        /// </summary>
        public void AssignAsset(string assetCategory, int internalID)
        {
            // Neither value is used elsewhere in this class; they are only returned by the
            // AssetCategory and InternalID properties.
            _assetCategory = assetCategory;
            _internalID = internalID;

        }

        /// <summary>
        /// Refresh pm item
        /// </summary>
        public void Refresh(PMItemSplitViewFleetWrapper pmItemWrapper)
        {
            // Loads the item again by the UniqueId of the wrapped persistence object, using a new
            // persistence manager from the shared entity manager. The wrapper is then rebuilt with
            // the same fleet asset and a fresh maximum meter.
            var pm = PreventativeMaintenanceMainPresenter.PreventativeMaintenanceEntityManager.EntityFactory.CreatePersistenceManager();
            var pmItem = PreventativeMaintenanceMainPresenter.PreventativeMaintenanceEntityManager.GetObjectByID<IPreventativeMaintenanceItem>(pm, ((Cysalix.Data.Entity.IPersistenceObject)pmItemWrapper.PmItemWrapper.PmItem).UniqueId);
            var maxMeter = FleetStatusHelper.GetMaxMeterByFleetID(_databaseService, pmItem.UniqueID);
            var pmItemFleet = new PreventativeMaintenanceFleetItemWrapper(pmItem, pmItemWrapper.FleetAsset, _databaseService, maxMeter);
            
            _gridControl.BeginUpdate();
            // The old row is always removed. A row is added back only as a new wrapper, and only
            // if it is still overdue, so an item no longer overdue drops out of the grid.
            _bindingSource.Remove(pmItemWrapper);

            PMItemSplitViewFleetWrapper fleetWrapper;
            
            // Add day pm
            if (pmItemWrapper.MeasureTypeType == PMItemSplitViewFleetWrapper.MeasureType.Day)
            {
                fleetWrapper = null;
                if (pmItemFleet.PmItem.PMProgram.DaysInterval != null)
                {
                    fleetWrapper = new PMItemSplitViewFleetWrapper(pmItemFleet, PMItemSplitViewFleetWrapper.MeasureType.Day,
                                                                   _reportDate, "Fleet");
                }

                if (fleetWrapper != null)
                {
                    // The partner row first loses its link back to the removed wrapper. If the new
                    // row is overdue, the new row and the partner are then linked to each other.
                    if (pmItemWrapper.SplitViewWrapperPair != null)
                    {
                        pmItemWrapper.SplitViewWrapperPair.SplitViewWrapperPair = null;
                    }

                    if (fleetWrapper.IsOverDue)
                    {
                        fleetWrapper.SplitViewWrapperPair = pmItemWrapper.SplitViewWrapperPair;
                        if (pmItemWrapper.SplitViewWrapperPair != null)
                        {
                            pmItemWrapper.SplitViewWrapperPair.SplitViewWrapperPair = fleetWrapper;
                        }
                        _bindingSource.Add(fleetWrapper);
                    }
                }
            }
            else if (pmItemWrapper.MeasureTypeType == PMItemSplitViewFleetWrapper.MeasureType.Meter)
            {
                // Only the meter branch fetches the fleet status and passes it to the wrapper,
                // alongside the report date.
                var fleetStatus = FleetStatusHelper.GetFleetStatus(pmItemFleet.DatabaseService, pmItemFleet.Asset.UniqueId);
                fleetWrapper = null;

                if (pmItemFleet.PmItem.PMProgram.MeterInterval != null)
                {
                    fleetWrapper = new PMItemSplitViewFleetWrapper(pmItemFleet, PMItemSplitViewFleetWrapper.MeasureType.Meter,
                                                                   _reportDate, "Fleet", fleetStatus);  
                }

                if (fleetWrapper != null)
                {
                    if (pmItemWrapper.SplitViewWrapperPair != null)
                    {
                        pmItemWrapper.SplitViewWrapperPair.SplitViewWrapperPair = null;
                    }

                    if (fleetWrapper.IsOverDue)
                    {
                        fleetWrapper.SplitViewWrapperPair = pmItemWrapper.SplitViewWrapperPair;
                        if (pmItemWrapper.SplitViewWrapperPair != null)
                        {
                            pmItemWrapper.SplitViewWrapperPair.SplitViewWrapperPair = fleetWrapper;
                        }
                        _bindingSource.Add(fleetWrapper);
                    }
                }    
            }
            _gridControl.EndUpdate();
        }

        /// <summary>
        /// Assigns the asset.
        /// </summary>
        public void AssignAsset(string assetCategory)
        {
            _assetCategory = assetCategory;
            _internalID = -1;
        }
        #endregion


       
    }
}
