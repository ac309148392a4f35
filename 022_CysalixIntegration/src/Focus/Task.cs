/*
 * Builds a TaskRecord for the web service, to be attached to a Case. Its properties read and write
 * record fields directly. Bill-of-quantities lines are attached with AddBillOfQuantities, which
 * appends each item's InvoiceItemRecord to the record's invoiceItems array. Case.AddTasks reads
 * the TaskRecord property to place the record in the case's tasks array.
 */
using System;
using System.Collections.Generic;
using Cysalix.Integration.FocusWebService;

namespace Cysalix.Integration.Focus
{
    public class Task : ITask
    {
        private TaskRecord _task;
        public TaskRecord TaskRecord
        {
            get { return _task; }
        }

        private List<IBillOfQuantityItem> _billOfQuantityItems;

        public Task()
        {
            _task = new TaskRecord();
            // Empty rather than null so the List constructor in AddBillOfQuantities always has a
            // collection to copy; List<T> throws on a null one.
            _task.invoiceItems = new InvoiceItemRecord[] { };
            _billOfQuantityItems = new List<IBillOfQuantityItem>();
        }

        public double CaseID
        {
            get { return _task.caseID; }
            set { _task.caseID = value; }
        }

        public string CreatedBy
        {
            get { return _task.createdBy; }
            set { _task.createdBy = value; }
        }

        public DateTime? DueDate
        {
            get { return _task.dateDue; }
            set { _task.dateDue = value; }
        }

        public DateTime? ScheduledDate
        {
            get { return _task.dateScheduled; }
            set { _task.dateScheduled = value; }
        }

        public string ExtAssetDesc
        {
            get { return _task.extAssetDesc; }
            set { _task.extAssetDesc = value; }
        }

        public string ExtAssetID
        {
            get { return _task.extAssetID; }
            set { _task.extAssetID = value; }
        }

        public string ExtAssetType
        {
            get { return _task.extAssetType; }
            set { _task.extAssetType = value; }
        }

        public string GISAssetID
        {
            get { return _task.gisAssetID; }
            set { _task.gisAssetID = value; }
        }

        public string GISAssetType
        {
            get { return _task.gisAssetType; }
            set { _task.gisAssetType = value; }
        }

        public string ExtCaseID
        {
            get { return _task.extCaseID; }
            set { _task.extCaseID = value; }
        }

        public string ExtTaskID
        {
            get { return _task.extTaskID; }
            set { _task.extTaskID = value; }
        }

        public string Source
        {
            get { return _task.source; }
            set { _task.source = value; }
        }

        public string TaskDesc
        {
            get { return _task.taskDesc; }
            set { _task.taskDesc = value; }
        }

        public string TaskType
        {
            get { return _task.taskType; }
            set { _task.taskType = value; }
        }

        /// <summary>
        /// Each call copies the current invoiceItems into a list, appends every item's InvoiceItem
        /// in array order, and stores a new array, so adding three items and then two gives five
        /// records. There is no duplicate check. A null argument fails in the foreach before the
        /// array is reassigned, and an empty one rewrites the array with the same contents.
        /// </summary>
        public void AddBillOfQuantities(IBillOfQuantityItem[] billOfQuantityItems)
        {
            List<InvoiceItemRecord> items = new List<InvoiceItemRecord>(_task.invoiceItems);
            foreach (IBillOfQuantityItem item in billOfQuantityItems)
            {
                items.Add(item.InvoiceItem);
            }
            _task.invoiceItems = items.ToArray();
        }
    }
}
