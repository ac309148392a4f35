/*
 * Keeps one current record of a repository-backed table and adds, loads, saves and deletes it
 * through _repository. Every change of CurrentRecord first disposes the previous record's table
 * and view, then raises CurrentRecordChanged. On a DBConcurrencyException, a save rereads the
 * stored row and acts on the resolution from a resolver that _concurrencyResolverFactory builds. A
 * delete instead merges the stored row into its table and retries. RecordAdded, RecordSaved and
 * RecordDeleted are raised by the call whose repository save went through.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using Cysalix.Common.Util;
using Cysalix.Data.Database;
using log4net;
using MyData.Data;
using MyData.Data.ConcurrencyResolver;

namespace MyData.Components
{
    public class DataManager : IDisposable, IDataManager, IDBFactory
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DataManager));

        private readonly DatabaseRepository _repository;
        private readonly IConcurrencyResolverFactory _concurrencyResolverFactory;
        
        private DataRowView _currentRecord;

        #region CurrentRecord properties and event

        public IDatabaseService DatabaseService { get; set; }

        public DataRowView CurrentRecord
        {
            get { return _currentRecord; }
            protected set
            {
                // This is a reference comparison, so assigning the same view again neither
                // disposes it nor raises the event.
                if (_currentRecord == value) return;
                var oldValue = _currentRecord;
                // This runs while the field still holds the old view, so the old view's table and
                // view are disposed before handlers receive oldValue.
                OnCurrentRecordChanging();
                _currentRecord = value;
                OnCurrentRecordChanged(oldValue);
            }
        }

        public event EventHandler<SimplePropertyChangedEventArgs<DataRowView>> CurrentRecordChanged;
     
        protected virtual void OnCurrentRecordChanging()
        {
            disposeOldAsset();
        
        }

        protected virtual void OnCurrentRecordChanged(DataRowView oldValue)
        {
            FireCurrentRecordChanged(oldValue);
        }

        private void FireCurrentRecordChanged(DataRowView oldValue)
        {
            if (CurrentRecordChanged != null)
                CurrentRecordChanged(this, new SimplePropertyChangedEventArgs<DataRowView>("CurrentRecord", oldValue, CurrentRecord));
        }

        /// <summary>
        /// Gets the uniqueID value of the current record. If there is no current record, returns -1.
        /// </summary>
        public int CurrentRecordUniqueId
        {
            get
            {
                // This returns -1 with no record, and SetCurrentTo treats any value below 1 as
                // "clear", so SetCurrentTo(CurrentRecordUniqueId) with no record keeps it null.
                if (CurrentRecord == null) return -1;
                return CurrentRecord.Row.Field<int>("uniqueID");
            }
        }

        /// <summary>
        /// Sets the current record to the record with the specified uniqueID.
        /// </summary>
        /// <param name="uniqueId">The uniqueID.</param>
        public void SetCurrentTo(int uniqueId)
        {
            // For example, SetCurrentTo(0) or SetCurrentTo(-1) clears the record without a query;
            // an id with no stored row also ends as null, through GetRecord.
            if (uniqueId < 1)
            {
                CurrentRecord = null;
                return;
            }

            CurrentRecord = GetRecord(uniqueId);

        }

        [Audit]
        protected DataRowView GetRecord(int uniqueId, DbConnection connection = null)
        {
            // The id is formatted as an integer into the filter, giving for 42 the text "uniqueID
            // = 42"; connection is passed through to the repository.
            var where = string.Format("{0} = {1}", "uniqueID", uniqueId);

            var dt = _repository.GetRows(new WherePackage(where), connection);

            if (dt.Rows.Count == 0)
            {
                Logger.DebugFormat("No record with uniqueID '{0}' was found", uniqueId);
                return null;
            }
            // If several rows match, only the first row of the default view is used.
            return dt.DefaultView[0];
        }
        
        #endregion

        public DataManager(DatabaseRepository repository, IConcurrencyResolverFactory concurrencyResolverFactory, IDatabaseService databaseService)
        {
            if (repository == null) throw new ArgumentNullException("repository");
            if (concurrencyResolverFactory == null) throw new ArgumentNullException("concurrencyResolverFactory");

            _repository = repository;
            DatabaseService = databaseService;
            _concurrencyResolverFactory = concurrencyResolverFactory;

        }

        public DatabaseRepository Repository
        {
            get { return _repository; }
        }

        public delegate void RecordEventHandler(int uniqueId);
        public event RecordEventHandler RecordAdded;

        /// <summary>
        /// Creates a new row in the table, sets it to the current record and passes a reference of
        /// the current record's uniqueID to any listeners
        /// </summary>
        public DataRowView AddNewAndSetToCurrent(DataRow sourceRow = null)
        {
            DataTable dt = null;
            try
            {
                // This builds a fresh table from the repository's metadata, so the new record
                // lives in its own table, which the setter disposes when the record is replaced.
                dt = _repository.Metadata.ToDataTable();

                DataRow row;

                if (sourceRow != null)
                {
                    dt.ImportRow(sourceRow);

                    // This is the imported row only if the fresh table starts with no rows.
                    row = dt.Rows[0];
                }
                else
                {
                    row = dt.NewRow();
                    dt.Rows.Add(row);
                }

                // Handlers can fill in the row's columns here, before it is written.
                OnCommittingNewRow(row);

                _repository.Save(dt);

                // This goes through the setter, so the previous record's table is disposed and
                // CurrentRecordChanged fires before RecordAdded.
                CurrentRecord = dt.DefaultView[0];

                if (RecordAdded != null) RecordAdded(CurrentRecordUniqueId);

                return CurrentRecord;
            }
            catch (Exception)
            {
                // The table is disposed on failure and the original exception is rethrown with its
                // stack intact.
                if (dt != null)
                {
                    dt.Dispose();
                }
                throw;
            }
        }

        public event EventHandler<EventArgs<DataRow>> CommittingNewRow;

        protected virtual void OnCommittingNewRow(DataRow row)
        {
            FireCommittingNewRow(row);
        }

        private void FireCommittingNewRow(DataRow row)
        {
            if (CommittingNewRow != null)
            {
                CommittingNewRow(this, new EventArgs<DataRow>(row));
            }
        }

        public delegate void RecordSavedEventHandler(IDictionary<string, DataSetHelper.Diff> diffs);
        public event RecordSavedEventHandler RecordSaved;

        /// <summary>
        /// Saves the CurrentRecord
        /// </summary>
        public void SaveCurrent(bool concurrencyCheck = true)
        {
            if (CurrentRecord == null)
            {
                Logger.Error("Can not save. Current record is null.");
                return;
            }

            // Rows with errors, like unchanged rows, are only logged and the call returns without
            // throwing.
            if (CurrentRecord.Row.HasErrors)
            {
                Logger.Error("Record with errors attempted to be saved.");
                return;
            }

            // Changes are captured before the save so that RecordSaved can report them afterwards,
            // keyed by column.
            var modifications = DataSetHelper.GetModifications(CurrentRecord.Row);

            if (modifications.Count == 0)
            {
                Logger.Debug("No changes were made.");
                return;
            }

            // This stays false after a conflict, so this call raises no RecordSaved; a retry below
            // raises its own if its save goes through.
            bool save = false;

            try
            {
                _repository.Save(new[] { CurrentRecord.Row }, concurrencyCheck);

                save = true;
            }
            catch (DBConcurrencyException e)
            {
                var message = String.Format("Concurrency exception when updating '{0}' with unique id '{1}'",
                    _repository.Metadata.TableName, CurrentRecordUniqueId);

                Logger.Debug(message, e);

                save = false;

                var resolver = GetConcurrencyResolver();

                var resolution = resolver.ResolveConflict();

                // A Merge retry that conflicts again goes back through the resolver; any other
                // resolution leaves the record unsaved.
                switch (resolution)
                {
                    case Resolution.Merge:
                        SaveCurrent(true);
                        break;

                    case Resolution.Overwrite:
                        // Overwrite retries with concurrencyCheck set to false.
                        SaveCurrent(false);
                        break;

                    // Discard drops local edits. The id is read before the setter runs, and a
                    // record deleted elsewhere leaves no current record.
                    case Resolution.Discard:
                        SetCurrentTo(CurrentRecordUniqueId);
                        break;
                }
            }

            if (save)
            {
                // This turns the keys from columns into column names for listeners.
                var diffDictionary = modifications.ToDictionary(diff => diff.Key.ColumnName, diff => diff.Value);

                if (RecordSaved != null) RecordSaved(diffDictionary);
            }
        }

        [Audit]
        protected IConcurrencyResolver GetConcurrencyResolver(DbConnection connection = null)
        {
            DataRow theirRow = null;

            // theirRow stays null when the record no longer exists in storage, and the resolver is
            // given both the local row and the stored row.
            var result = GetRecord(CurrentRecordUniqueId, connection);
            if (result != null) theirRow = result.Row;

            var resolver = _concurrencyResolverFactory.GetResolver(CurrentRecord.Row, theirRow);

            return resolver;
        }

        /// <summary>
        /// Event triggered when a record is successfully deleted from the repository
        /// </summary>
        public event RecordEventHandler RecordDeleted;

        public virtual void DeleteCurrent()
        {
            if (CurrentRecord == null)
            {
                Logger.Error("Can not delete. Current record is null.");
                return;
            }

            // The id is read before Delete because a deleted row's current values can no longer be
            // read.
            int oldUniqueId = CurrentRecordUniqueId;

            CurrentRecord.Row.Delete();

            var save = true;
            try
            {
                // The whole table holding the row is saved, so its pending deletion is sent.
                _repository.Save(CurrentRecord.Row.Table);
            }
            catch (DBConcurrencyException e)
            {
                var message = String.Format("Concurrency exception when deleting '{0}' with unique id '{1}'",
                    _repository.Metadata.TableName, oldUniqueId);

                Logger.Debug(message, e);

                save = false;

                var theirRow = GetRecord(oldUniqueId);

                // If the stored row is gone, nothing is retried; the record is cleared below and
                // RecordDeleted is not raised.
                if (theirRow != null)
                {
                    // With preserveChanges false the stored values replace the local ones, then
                    // the recursive call deletes the row again.
                    CurrentRecord.Row.Table.Merge(theirRow.Row.Table, false);
                    DeleteCurrent();
                }
            }

            // After a recursive call this is already null, so the setter does nothing here.
            CurrentRecord = null;

            if (save && RecordDeleted != null)
            {
                RecordDeleted(oldUniqueId);
            }

        }

        #region IDisposable Members

        /// <summary>
        /// This is reachable only through an IDisposable reference; it disposes the current
        /// record's table and view but leaves CurrentRecord set.
        /// </summary>
        void IDisposable.Dispose()
        {
            disposeOldAsset();
        
        }

        private void disposeOldAsset()
        {
            if (CurrentRecord == null) return;

            // The row's table and its view are disposed together, so the previous record is
            // unusable after a change of current record.
            CurrentRecord.Row.Table.Dispose();
            CurrentRecord.DataView.Dispose();
        }
        #endregion
    }
}
