/*
 * Keeps a roster of per-contact, per-week availability: a typed data table that a helper fills and
 * saves, mirrored by a list of record wrappers that each hold one table row and its contact.
 * LoadAll clears both, refills the table, rereads the stored first week date, works out the number
 * of weeks and rebuilds the list. AddNew, AddNewWeek, Remove and RemoveLastWeek change the table
 * and the list together, so each wrapper keeps pointing at a row still in the table. Save writes
 * the table changes and the first week date. GetHour maps a date to a week of a repeating cycle
 * that starts on the Sunday of the first week.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cysalix.Data.Database;
using MyData.Components.Contact.TimeAvailability;
using System.Data;
using Cysalix.Plugin;
using log4net;
using DevExpress.Utils;
using MyData.Components.Services;
using MyData.Util;

namespace MyData.Components.Contact
{
    /// <summary>
    /// The key registered here is the one read by getFristDate and written by Save.
    /// </summary>
    [RegisterKey("Core.TimeAvailability.FirstWeekDate", "Time Availability First Date", true, false)]
    public class ContactTimeRecordListPresenter
    {
        private readonly IMyDataContactManager contactManager;
        //note: for now we have to maintain a local list due to datatable's double object can't not be 
        //represented as un assigned. Instead it's set to DBNull.
        private List<MyDataContactTimeRecord> contactRecords;
        /// <summary>
        /// Owns the typed availability table; every fill and update of the rows goes through this
        /// helper.
        /// </summary>
        private readonly CysalixDataTableHelper dataTableHelper;
        private readonly IDatabaseService databaseService;
        private readonly IVariableManagerService variableManagerService;        

        /// <summary>
        /// Loads everything on first read; later reads return the same list, which the add and
        /// remove methods change in place.
        /// </summary>
        public IEnumerable<MyDataContactTimeRecord> ContactRecords
        {
            get
            {
                if (contactRecords == null)
                {
                    LoadAll();
                }
                return contactRecords;
            }
        }

        /// <summary>
        /// Each contact has one record per week, so this keeps the first record per EntryID: a
        /// contact with records for weeks 1 to 3 is returned once. It does not load; before any
        /// load it returns an empty array.
        /// </summary>
        public IEnumerable<IContactRecord> GetAvailableContactList()
        {
            if (contactRecords == null)
            {
                return new IContactRecord[] { };
            }
            Dictionary<string, IContactRecord> entryNameCollection = new Dictionary<string, IContactRecord>();
            foreach (var timeRecord in contactRecords)
            {
                if (!entryNameCollection.ContainsKey(timeRecord.ContactRecord.EntryID))
                {
                    entryNameCollection.Add(timeRecord.ContactRecord.EntryID, timeRecord.ContactRecord);
                }
            }
            return entryNameCollection.Values.ToArray();
        }

        private DateTime? firstWeekDate;

        /// <summary>
        /// The Sunday is found by stepping back DayOfWeek days, with Sunday counted as 0. A
        /// Wednesday (3) goes back 3 days to the Sunday before it, and the time of day is kept.
        /// Setting null clears the Sunday too.
        /// </summary>
        public DateTime? FirstWeekDate
        {
            get { return firstWeekDate; }
            set
            {
                if (firstWeekDate == value)
                {
                    return;
                }
                firstWeekDate = value;
                if (!firstWeekDate.HasValue)
                {
                    firstWeekSunday = null;
                    return;
                }
                var dayOfWeek = firstWeekDate.Value.DayOfWeek;
                if (dayOfWeek != DayOfWeek.Sunday)
                {
                    firstWeekSunday = firstWeekDate.Value.AddDays(-(int)dayOfWeek);
                }
                else
                {
                    firstWeekSunday = firstWeekDate;
                }
            }
        }

        private DateTime? firstWeekSunday;

        public DateTime? FirstWeekSunday
        {
            get { return firstWeekSunday; }
        }

        /// <summary>
        /// Starts at 1. getMaxWeekNo lifts a computed 0 back to 1, and RemoveLastWeek will not go
        /// below 1.
        /// </summary>
        private int maxWeekNo = 1;

        public int MaxWeekNo
        {
            get { return maxWeekNo; }
        }

        public ContactTimeRecordListPresenter(IMyDataContactManager contactManager, IDatabaseService databaseService,
            IVariableManagerService variableManagerService)
        {
            this.variableManagerService = variableManagerService;
            this.databaseService = databaseService;
            this.contactManager = contactManager;
            var datatable = new ContactTimeAvailabilityDataSet.ContactTimeAvailabiltyDataTable();
            dataTableHelper = new CysalixDataTableHelper(datatable, this.databaseService);
            // Reading the stored date here makes FirstWeekSunday usable before anything is loaded.
            getFristDate();
        }

        private void getFristDate()
        {
            var weekDate = variableManagerService.GetValue("Core.TimeAvailability.FirstWeekDate");
            // no date stored (or none readable) leaves the roster without a first week
            FirstWeekDate = MDUtilities.ConvertToDateTime(weekDate, (DateTime?)null);
        }

        private static readonly ILog logger = LogManager.GetLogger(typeof (ContactTimeRecordListPresenter));

        /// <summary>
        /// The list and table are cleared before the fill so rows do not pile up. The week count is
        /// taken from the filled table before the wrappers are built.
        /// </summary>
        public void LoadAll()
        {
            guardInitialize();
            dataTableHelper.FillDataTable();
            getFristDate();
            getMaxWeekNo();
            loadContactTimeRecords(dataTableHelper.DataTable);
        }

        /// <summary>
        /// Takes the largest weekNo in the table: weeks 1, 2 and 3 give 3. An empty table gives
        /// DBNull, which leaves the previous count in place. A result of 0 becomes 1.
        /// </summary>
        private void getMaxWeekNo()
        {
            var res = dataTableHelper.DataTable.Compute("max(weekNo)", string.Empty);
            if (res != DBNull.Value && res != null)
            {
                maxWeekNo = Convert.ToInt32(res);
            }
            if (maxWeekNo == 0)
            {
                maxWeekNo = 1;
            }
        }

        private void guardInitialize()
        {
            if (contactRecords == null)
            {
                contactRecords = new List<MyDataContactTimeRecord>();
            }
            else
            {
                contactRecords.Clear();
            }
            dataTableHelper.DataTable.Clear();
        }

        /// <summary>
        /// Rows with weekNo 0 are moved to week 1, which marks them as changed and so makes
        /// SaveRequired true. A row whose contact can't be found is logged and skipped. It stays in
        /// the table but gets no wrapper.
        /// </summary>
        private void loadContactTimeRecords(DataTable datatable)
        {
            if (datatable == null)
            {
                throw new ArgumentException("database can not be null", "datatable");
            }
            foreach (
                var rowTimeRecord in
                    datatable.Rows.Cast<ContactTimeAvailabilityDataSet.ContactTimeAvailabiltyRow>())
            {
                if (rowTimeRecord.weekNo == 0)
                {
                    rowTimeRecord.weekNo = 1;
                }
                var contactRecord = contactManager.FindRecordById(rowTimeRecord.uniqueID.ToString());
                if (contactRecord == null)
                {
                    logger.WarnFormat("contact id {0} not exists in database", rowTimeRecord.uniqueID);
                    continue;
                }
                contactRecords.Add(new MyDataContactTimeRecord(contactRecord, rowTimeRecord));
            }
        }

        /// <summary>
        /// Table changes are written before the variable. The date is stored in DateTime's default
        /// text form, or as null when it is unset.
        /// </summary>
        public void Save()
        {            
            dataTableHelper.UpdateDataTable();
            //Need to save this record in variablemanager.
            variableManagerService.UpdatePlugin("Core.TimeAvailability.FirstWeekDate", firstWeekDate == null ? null : firstWeekDate.ToString(), null);
        }

        /// <summary>
        /// A contact already in the list is warned about and ignored. Otherwise it gets one row for
        /// each week from 1 to maxWeekNo, so it appears in every week of the cycle. Reading
        /// ContactRecords first loads the list if needed, and addContact depends on that.
        /// </summary>
        public void AddNew(IContactRecord sourceRecord)
        {
            if (sourceRecord == null)
            {
                throw new ArgumentException("sourceRecord can not be null", "sourceRecord");
            }
            else if (ContactRecords.Any(c => c.ContactRecord.EntryID == sourceRecord.EntryID))
            {
                logger.WarnFormat("contact id {0} alread existes", sourceRecord.EntryID);
                return;
            }
            if (maxWeekNo == 0)
            {
                maxWeekNo++;
            }
            for (int i = 1; i <= maxWeekNo; i++)
            {
                addContact(sourceRecord, i);
            }
        }

        /// <summary>
        /// EntryID must convert to an int, or Convert.ToInt32 throws. The wrapper shares the new
        /// row, so edits made through it land in the table and are saved.
        /// </summary>
        private void addContact(IContactRecord sourceRecord, int weekNo)
        {
            var uniqueID = Convert.ToInt32(sourceRecord.EntryID);
            var newRow = ((ContactTimeAvailabilityDataSet.ContactTimeAvailabiltyDataTable)dataTableHelper.DataTable).NewContactTimeAvailabiltyRow();
            newRow.uniqueID = uniqueID;
            newRow.weekNo = weekNo;
            dataTableHelper.DataTable.Rows.Add(newRow);
            var newRecord = new MyDataContactTimeRecord(sourceRecord, newRow);
            contactRecords.Add(newRecord);
        }

        /// <summary>
        /// Records are matched on UniqueID, so every week of the contact is removed. Deleted rows
        /// are filtered out because their fields can no longer be read.
        /// </summary>
        public void Remove(MyDataContactTimeRecord record)
        {
            if (record == null)
            {
                throw new ArgumentException("record can not be null", "record");
            }
            else if (ContactRecords.Any(c => c.UniqueID == record.UniqueID))
            {
                var rowCollection =
                    dataTableHelper.DataTable.AsEnumerable().Cast<ContactTimeAvailabilityDataSet.ContactTimeAvailabiltyRow>().Where(r => r.RowState != DataRowState.Deleted && r.uniqueID == record.UniqueID);
                if (!rowCollection.Any())
                {
                    logger.WarnFormat("Record {0} has been removed from the list", record.UniqueID);
                    return;
                }
                // Every week's record of the contact leaves the list with its rows: a record whose
                // row is deleted can no longer be read.
                contactRecords.RemoveAll(c => c.UniqueID == record.UniqueID);
                // The query is copied to an array first: deleting a row that was added and never
                // saved takes it out of the Rows collection that the query is walking.
                foreach (var row in rowCollection.ToArray())
                {
                    row.Delete();
                }
            }
            else
            {
                logger.WarnFormat("Record {0} has been removed from the list", record.UniqueID);
            }
        }

        /// <summary>
        /// Drops the highest week from both the list and the table. With maxWeekNo 3, the week 3
        /// rows are deleted and the count becomes 2.
        /// </summary>
        internal void RemoveLastWeek()
        {
            if (maxWeekNo == 1)
            {
                logger.Warn("Need at least one week.");
                return;
            }
            contactRecords.RemoveAll(c => c.WeekNo == maxWeekNo);
            var rows =
                dataTableHelper.DataTable.AsEnumerable().Cast<ContactTimeAvailabilityDataSet.ContactTimeAvailabiltyRow>()
                    .Where(r => r.RowState != DataRowState.Deleted && r.weekNo == maxWeekNo).ToArray();

            foreach (var row in rows)
            {
                row.Delete();               
            }            
            maxWeekNo--;
        }

        /// <summary>
        /// True while any row is added, modified or deleted. A row that is added and then deleted
        /// leaves the table completely, so it leaves nothing pending.
        /// </summary>
        public bool SaveRequired
        {
            get
            {
                return dataTableHelper.DataTable.AsEnumerable().Any(r => r.RowState != DataRowState.Unchanged);
            }
        }

        /// <summary>
        /// Adds one row in the new week for each distinct contact, by EntryID, so every contact is
        /// present in every week.
        /// </summary>
        internal void AddNewWeek()
        {
            if (maxWeekNo == 0)
            {
                return;
            }
            maxWeekNo++;
            Dictionary<string, IContactRecord> entryNameCollection = new Dictionary<string, IContactRecord>();
            foreach (var timeRecord in ContactRecords)
            {
                if (!entryNameCollection.ContainsKey(timeRecord.ContactRecord.EntryID))
                {
                    entryNameCollection.Add(timeRecord.ContactRecord.EntryID, timeRecord.ContactRecord);
                }
            }
            foreach (var entry in entryNameCollection.Values)
            {
                addContact(entry, maxWeekNo);
            }
        }

        /// <summary>
        /// Whole days since the first Sunday are cut down to weeks, and the weeks cycle modulo
        /// maxWeekNo. With 17 days and 2 weeks: 17/7 = 2, 2 % 2 = 0, plus 1 gives week 1. Returns
        /// null if no Sunday is set, if the date falls before it, or if no record matches the name
        /// and week.
        /// </summary>
        public MyDataContactTimeRecord GetHour(string fullName, DateTime dateTime)
        {
            if (firstWeekSunday != null && dateTime >= firstWeekSunday.Value)
            {
                TimeSpan? timeSpan = dateTime - firstWeekSunday;
                int days = (int)timeSpan.Value.TotalDays;
                int weekIndex = ((days / 7) % maxWeekNo) + 1;
                return ContactRecords.FirstOrDefault(c => c.ContactRecord.FullName == fullName && c.WeekNo == weekIndex);
            }

            return null;
        }

    }
}
