/*
 * Builds the overdue preventative-maintenance report on a background worker and binds the result
 * to a grid through the supplied binding source. SetData shows a progress form, then either starts
 * the worker or, if a pass is already running, keeps the new items and date and cancels that pass.
 * DoWork goes category by category, skips items whose asset is missing from the lookup table,
 * hides programs that depend on one already listed for the same asset, and collects the overdue
 * wrappers. RunWorkerCompleted either restarts with the kept arguments or binds the result and
 * disposes the progress form. The AssignAsset overloads only store the category and internal ID
 * exposed by the two properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Common.Util;
using Cysalix.Controls.ProgressControl;
using DevExpress.XtraLayout.Utils;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Util;
using MyData.Components.AssociatedAssets;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Data;
using MyData.MyWork.Modules.PreventativeMaintenance.Interface;
using System.Collections;
using DevExpress.XtraGrid;
using Cysalix.Data.Database;
using Cysalix.Data.Entity;
using Cysalix.Plugin;

namespace MyData.MyWork.Modules.PreventativeMaintenance.Views
{
    public class PreventativeMaintenanceOverdueReportView : IPreventativeMaintenanceDueReportView
    {
        #region private member

        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(PMItemDueReportUserControl));

        private ProgressForm _progressForm;
        private readonly BindingSource _bindingSource;
        private readonly GridControl _gridControl;
        private readonly BackgroundWorker _backgroundWorker;
        private readonly Control _parentControl;
        private string _assetCategory;

        private int _internalID;

        private readonly IEnumerable<IAssetCategoryMetadata> _metadata;
        private readonly IDatabaseService _databaseService;

        /// <summary>
        /// Holds the items and date of the newest SetData call made while a pass was running. A
        /// later call replaces it, so only the newest request is kept, and RunWorkerCompleted
        /// clears it before restarting.
        /// </summary>
        private object[] _pendingArgument;

        #endregion


        #region public properties

        public string AssetCategory
        {
            get { return _assetCategory; }
        }

        public int InternalID
        {
            get { return _internalID; }
        }

        #endregion

        #region constructor

        public PreventativeMaintenanceOverdueReportView(IEnumerable<IAssetCategoryMetadata> assetCategoryMetadatas, IDatabaseService databaseService, BindingSource bindingSource, GridControl gridControl, Control parentControl)
        {
            _metadata = assetCategoryMetadatas;
            _databaseService = databaseService;
            _bindingSource = bindingSource;
            _gridControl = gridControl;
            _parentControl = parentControl;

            _backgroundWorker = new BackgroundWorker();
            _backgroundWorker.WorkerReportsProgress = true;
            _backgroundWorker.WorkerSupportsCancellation = true;
            _backgroundWorker.DoWork += backgroundWorker_DoWork;
            _backgroundWorker.ProgressChanged += backgroundWorker_ProgressChanged;
            _backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;

        }

        #endregion

        #region public methods
        public void SetData(IEnumerable<IPreventativeMaintenanceItem> pmItems, DateTime date)
        {
            var count = EnumerableHelper.Count(pmItems);
            // Empty input clears the grid straight away and starts no pass.
            if (count == 0)
            {
                _bindingSource.DataSource = null;
                return;
            }

            // The form is reused while it exists. It is only disposed and set to null in
            // RunWorkerCompleted, so the next SetData creates a fresh one.
            if (_progressForm == null)
            {
                _progressForm = new ProgressForm();
            }
            _progressForm.Status = string.Format("Loading data...");

            if (_progressForm.Visible == false)
            {
                _progressForm.Show(_parentControl);
            }

            _progressForm.TotalTask = count;
            _progressForm.ShowProgress = ProgressForm.ProgressStyle.Progress;

            // A running pass is only asked to cancel; it is usually still busy on the next check,
            // so the new items are kept and started when that pass completes.
            var argument = new object[] { pmItems, date };
            if (_backgroundWorker.IsBusy)
            {
                _pendingArgument = argument;
                _backgroundWorker.CancelAsync();
            }

            if (!_backgroundWorker.IsBusy)
                _backgroundWorker.RunWorkerAsync(argument);
        }
        #endregion

        #region backgroud worker progress

        void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            IList<PMItemSplitViewWrapper> items = new List<PMItemSplitViewWrapper>();
            // Cancellation is checked only here, before any work starts. A pass that is already
            // under way runs to its end, and RunWorkerCompleted then ignores its result because a
            // pending argument exists.
            if (worker != null && worker.CancellationPending)
            {
                e.Cancel = true;
                return;
            }

            var argument = e.Argument as object[];
            // A malformed argument leaves Result null, and the completed handler binds that null,
            // which empties the grid.
            if (argument == null) return;
            IEnumerable<IPreventativeMaintenanceItem> pmItems = argument[0] as IEnumerable<IPreventativeMaintenanceItem>;
            var date = (DateTime)argument[1];
            if (pmItems == null) return;

            foreach (var metadata in _metadata)
            {
                // Items are matched to a category by identifier, so an item whose category has no
                // metadata entry never reaches the report.
                var items2 = pmItems.Where(p => p.AssetCategory == metadata.Identifier);

                // Sorting by DependLevel inside each asset places a depended-on program before the
                // programs that depend on it. The dependency check below relies on that order.
                var orderedList = items2.OrderBy(pi => pi.UniqueID).ThenBy(pi => pi.PMProgram.DependLevel);

                IAssetAssociationManager assetAssociationManager = new AssetAssociationManager(_databaseService);
                var attachedAssociationRows = assetAssociationManager.LoadAssetAssociationsForCategory(metadata.UIMetadata.DisplayName);
                var idLookUpTable = PreventativeMaintenanceHelper.GetAssetLookupTable(metadata, _databaseService, attachedAssociationRows);

                //update for show associated asset pm item
                //bug 1016
                var canCheckAssociatedAssetHasPMItem = new Dictionary<int, List<IPreventativeMaintenanceProgram>>();

                var index = 1;
                foreach (var pmItem in orderedList)
                {
                    var m_uniqueID = pmItem.UniqueID;
                    if (idLookUpTable.ContainsKey(m_uniqueID))
                    {
                        if (canCheckAssociatedAssetHasPMItem.ContainsKey(m_uniqueID))
                        {
                            // The same program seen again for the same asset is skipped.
                            if (canCheckAssociatedAssetHasPMItem[m_uniqueID].Contains(pmItem.PMProgram))
                                continue;
                            // For example, if program A for asset 7 was listed, a program B that
                            // depends on A is recorded and skipped. A program C that depends on B
                            // is then skipped too, so only the first overdue program in a chain is
                            // shown.
                            if ((canCheckAssociatedAssetHasPMItem[m_uniqueID]).Any(pm => pm == pmItem.PMProgram.DependedPmProgram))
                            {
                                canCheckAssociatedAssetHasPMItem[m_uniqueID].Add(pmItem.PMProgram);
                                continue;
                            }
                        }
                        else
                        {
                            canCheckAssociatedAssetHasPMItem.Add(m_uniqueID, new List<IPreventativeMaintenanceProgram>());
                        }

                        // One meter lookup is made per item that gets this far.
                        var reading = StatusHelper.GetMaxMeterByID(_databaseService, pmItem.UniqueID, pmItem.AssetCategory);
                        var itemWrapper = new PreventativeMaintenanceItemWrapper(pmItem, idLookUpTable[m_uniqueID], _databaseService, reading);

                        // The helper may add nothing, for instance when the item is not overdue on
                        // the given date. Comparing counts shows whether a row was added.
                        var originItemCount = items.Count;

                        PreventativeMaintenanceHelper.AddPreventativeMaintenanceOverdueItemWrapperItem(items, itemWrapper, date, metadata.UIMetadata.DisplayName);
                        if (items.Count > originItemCount)
                        {
                            // A program is recorded only when it produced a row, so a program that
                            // is not overdue does not hide its dependents.
                            canCheckAssociatedAssetHasPMItem[m_uniqueID].Add(pmItem.PMProgram);
                        }
                    }
                    else Logger.Warn("Asset " + m_uniqueID + "does not existed in the database");

                    // The index restarts at 1 for each category, and items skipped by continue do
                    // not advance it. The reported value is therefore a position within the
                    // current category.
                    _backgroundWorker.ReportProgress(index);

                    index += 1;
                }
            }

            e.Result = items;
        }

        void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            _progressForm.Progress = e.ProgressPercentage;
        }

        void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A queued request takes priority: this pass's result is dropped and the progress form
            // stays open for the restarted pass.
            if (_pendingArgument != null)
            {
                var argument = _pendingArgument;
                _pendingArgument = null;
                _backgroundWorker.RunWorkerAsync(argument);
                return;
            }

            if (e.Error == null && !e.Cancelled)
            {
                // BeginUpdate and EndUpdate group the grid refresh for the rebinding, and finally
                // makes sure EndUpdate runs even if the binding throws.
                _gridControl.BeginUpdate();
                try
                {
                    _bindingSource.DataSource = e.Result;
                }
                finally
                {
                    _gridControl.EndUpdate();
                }
            }
            else if (e.Error != null)
            {
                Logger.Error("Loading the overdue report failed", e.Error);
            }
            // This runs on every path except a restart, including cancellation and error.
            if (_progressForm != null)
            {
                _progressForm.Hide();
                _progressForm.Dispose();
                _progressForm = null;
            }
        }
        #endregion

        #region assign assets

        public void AssignAsset(string assetCategory, int internalID)
        {
            _assetCategory = assetCategory;
            _internalID = internalID;
        }

        /// <summary>
        /// An internal ID of -1 stands for no single asset within the category.
        /// </summary>
        public void AssignAsset(string assetCategory)
        {
            _assetCategory = assetCategory;
            _internalID = -1;
        }

        public void AssignAsset()
        {
            // With no arguments, both the category and the asset are cleared.
            _assetCategory = null;
            _internalID = -1;
        }
        #endregion
    }
}
