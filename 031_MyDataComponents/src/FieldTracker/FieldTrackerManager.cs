/*
 * Records, validates and reads per-field change history for asset records, and reads or writes one
 * field of an asset's own table. A manager instance is built around a database service, and static
 * code then reaches it through Instance, which must be set first or it throws. Writes and single
 * lookups each open a short-lived FieldTrackerDataSet, while a long-lived dataset filled once in
 * the constructor serves GetFieldTrackerRecords until Refresh reloads it. A new track is stored
 * only if it is dated strictly after the previous track for the same parent and field and carries
 * a different value.
 */
using System;
using System.Text;
using System.Data;
using log4net;
using Cysalix.Data.Database;
using MyData.Components.FieldTracker.Data;
using MyData.Data;
using MyData.Util;
using Cysalix.Plugin;
using Cysalix.Common;
using System.Data.Common;
using MyData.Components.FieldTracker.View;
using Cysalix.Data;
using MyData.Metadata;

namespace MyData.Components.FieldTracker
{
    public class FieldTrackerManager : IDisposable
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(FieldTrackerManager));
        /// <summary>
        /// Long-lived dataset filled once by the constructor; only GetFieldTrackerRecords reads it,
        /// Refresh reloads it and Dispose releases it. The other methods open their own datasets
        /// and never see or change this one.
        /// </summary>
        private readonly FieldTrackerDataSet ds;
        private IDatabaseService IDatabaseService;

        /// <summary>
        /// Shared instance behind Instance; it stays null until a caller assigns it.
        /// </summary>
        private static FieldTrackerManager instance;

        #region ctor
        /// <summary>
        /// Returns true only when the tracker passed IsFieldTrackValid and was added without an
        /// exception; any exception is logged as a warning and yields false rather than being
        /// thrown.
        /// </summary>
        public bool TrackField(FieldTracker.Data.FieldTracker fieldTracker)
        {
            bool rvalue = false;
            try
            {
                using (FieldTrackerDataSet ds = new FieldTrackerDataSet(IDatabaseService))
                {
                    ds.InitDataSet();
                    // Validation opens a second, separate dataset to read the last track, so it
                    // does not see rows added to this dataset.
                    if (IsFieldTrackValid(fieldTracker, IDatabaseService))
                    {
                        ds.FieldTracker.AddFieldTracker(fieldTracker);
                        rvalue = true;
                    }
                    // Runs whether or not the tracker was added, so a rejected tracker still
                    // causes a save of an unchanged dataset.
                    ds.UpdateDataSet();
                }
            }
            catch (Exception e)
            {
                rvalue = false;
                logger.WarnFormat("05D6F8F1-94DF-48cb-BA3F-D03301BAA473: Exception occurred. Message: {0}", e.Message);
            }
            return rvalue;
        }

        /// <summary>
        /// Accepts the first track for a parent, id and field unconditionally; later ones must be
        /// newer and differ in value. Example: last track 'Open' at 10:00, a new 'Closed' at 09:00
        /// fails on the date, and 'Open' at 11:00 fails on the value.
        /// </summary>
        private static bool IsFieldTrackValid(MyData.Components.FieldTracker.Data.FieldTracker fieldTracker, IDatabaseService IDatabaseService)
        {
            using (FieldTrackerDataSet ds = new FieldTrackerDataSet(IDatabaseService))
            {
                ds.InitDataSet();
                MyData.Components.FieldTracker.Data.FieldTracker lastTracker = ds.FieldTracker.GetLastTrackRecord(fieldTracker.ParentName, fieldTracker.ParentUniqueId, fieldTracker.FieldName);
                if (lastTracker == null)
                {
                    // no track record before, must be valid
                    return true;
                }
                // Strictly greater, so a track with the same timestamp as the last one is
                // rejected.
                bool isValid = fieldTracker.ChangeDate > lastTracker.ChangeDate;
                if (!isValid)
                {
                    logger.WarnFormat("1B3280E0-3981-4145-A9E6-A17613A30758, Asset '{1}' in asset category '{0}', field name: '{2}', cant create track before last track date", fieldTracker.ParentName, fieldTracker.ParentUniqueId, fieldTracker.FieldName);
                    return false;
                }
                isValid = fieldTracker.ChangedValue != lastTracker.ChangedValue;
                if (!isValid)
                {
                    logger.WarnFormat("1B3280E0-3981-4145-A9E6-A17613A30758, Asset '{1}' in asset category '{0}', field name: '{2}', value: '{3}' not changed", fieldTracker.ParentName, fieldTracker.ParentUniqueId, fieldTracker.FieldName, fieldTracker.ChangedValue);
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Static, so it uses the database service it is given rather than the instance's own.
        /// </summary>
        public static FieldTracker.Data.FieldTracker[] GetFieldTrackers(string assetCategory, int uniqueId, string fieldName, IDatabaseService IDatabaseService)
        {
            using (FieldTrackerDataSet ds = new FieldTrackerDataSet(IDatabaseService))
            {
                ds.InitDataSet();
                return ds.FieldTracker.GetDataRecord(assetCategory, uniqueId, fieldName);
            }
        }

        public FieldTracker.Data.FieldTracker GetLastTracker(string assetCategory, int uniqueId, string fieldName)
        {
            using (FieldTrackerDataSet ds = new FieldTrackerDataSet(IDatabaseService))
            {
                ds.InitDataSet();
                return ds.FieldTracker.GetLastTrackRecord(assetCategory, uniqueId, fieldName);
            }
        }

        /// <summary>
        /// The getter throws instead of returning null, so the setter must run before any static
        /// caller reaches the manager.
        /// </summary>
        public static FieldTrackerManager Instance
        {
            get
            {
                if (instance == null)
                    throw new Exception("Field Tracker Manager is null");
                return instance;
            }
            set { instance = value; }
        }
        #endregion


        /// <summary>
        /// Constructor.  
        /// </summary>
        public FieldTrackerManager(IDatabaseService objectFactory)
        {
            // The service must be stored before the dataset is created, since the dataset is built
            // from this field.
            this.IDatabaseService = objectFactory;
            ds = new FieldTrackerDataSet(IDatabaseService);
            ds.InitDataSet();
            ds.FillDataSet();
        }

        /// <summary>
        /// Builds a one-row query for the id column and the requested field. Example: id 42, field
        /// 'Status', category 'Pumps' gives Select [uniqueID],[Status] From [Pumps] Where uniqueID
        /// = 42, and the result table is named 'Pumps'. The id is written into the text as a
        /// number; both names pass through QuoteIdentifier.
        /// </summary>
        public DataTable GetFieldTable(int assetUniqueID, string fieldRefName, string assetCategory)
        {
            StringBuilder sb = new StringBuilder();
            // SQl Injection safe stuff 
            sb.Append("Select ");
            sb.Append("[").Append("uniqueID").Append("],");
            sb.Append(QuoteIdentifier(fieldRefName));
            sb.AppendFormat(" From {0} ", QuoteIdentifier(assetCategory));
            sb.AppendFormat("Where {0} = {1}", "uniqueID", assetUniqueID);

            DataTable rt = new DataTable(assetCategory);

            using (DbConnection cn = this.IDatabaseService.CreateConnection())
            {
                cn.Open();
                using (DbCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = sb.ToString();
                    // The adapter runs the command on the connection opened above, which stays
                    // open until the using block ends.
                    DbDataAdapter da = this.IDatabaseService.CreateDataAdapter();
                    da.SelectCommand = cmd;
                    da.Fill(rt);
                }
            }

            return rt;
        }

        private static string QuoteIdentifier(string name)
        {
            // Doubles every closing bracket and wraps the result, so 'a]b' becomes '[a]]b]' and
            // null becomes '[]'.
            return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
        }

        public ICysalixDataTableHelper CreateDataTableHelper(DataTable table)
        {
            return MDDataTableHelper.DefaultCreator.Instance.CreateDataTableHelper(table, this.IDatabaseService);
        }

        /// <summary>
        /// Returns records based on parent id and name.
        /// </summary>
        /// <returns>Array of FieldTracker data.</returns>
        public FieldTrackerDataSet.FieldTrackerRow[] GetFieldTrackerRecords(string parentName, int parentID, string fieldName)
        {
            // Reads the cached dataset, so tracks stored by TrackField are not visible here until
            // Refresh runs.
            return ds.FieldTracker.FindRows(parentName, parentID, fieldName);
        }

        /// <summary>
        /// Refreshes the DataTable.
        /// </summary>
        public void Refresh()
        {
            ds.ReloadDataSet();
        }

        #region IDisposable Members

        private bool isDisposed;
        /// <summary>
        /// True if the object is disposed, false otherwise.
        /// </summary>
        public bool IsDisposed
        {
            get { return isDisposed; }
        }
        
        /// <summary>
        /// Called to dispose this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes.
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // Repeat calls are no-ops once the flag is set.
            if (IsDisposed)
                return;
            // The finalizer passes false, so the dataset, a managed object, is only disposed from
            // an explicit Dispose call.
            if (disposing && ds != null)
            {
                ds.Dispose();
            }
            isDisposed = true;
        }
        
        /// <summary>
        /// Destructor.
        /// </summary>
        ~FieldTrackerManager()
        {
            Dispose(false);
        }
        #endregion
    }
}
