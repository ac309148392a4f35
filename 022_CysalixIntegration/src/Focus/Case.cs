/*
 * Builds the CaseRecord that WebServiceManager.CreateCase sends to the web service. The
 * constructor fixes the source and external case ID, which then have getters only, and the other
 * properties map straight onto record fields. Tasks are attached with AddTasks, which appends each
 * task's TaskRecord to the record's tasks array.
 */
using System;
using System.Collections.Generic;
using Cysalix.Integration.FocusWebService;

namespace Cysalix.Integration.Focus
{
    public class Case : ICase
    {
        /// <summary>
        /// Set in the constructor and exposed through CaseRecord for the web-service call.
        /// </summary>
        private readonly CaseRecord _case;
        public CaseRecord CaseRecord
        {
            get { return _case; }
        }

        private List<ITask> _tasks;

        public Case(string source, string externalID)
        {
            _case = new CaseRecord();
            _case.source = source;
            _case.extCaseID = externalID;
            _tasks = new List<ITask>();
            // Starts as an empty array rather than null so AddTasks can always build a List from
            // it.
            _case.tasks = new TaskRecord[] { };
        }

        /// <summary>
        /// Rebuilds the array on each call: existing records are copied into a list, the new ones
        /// are appended in order, and the result is written back. Adding two tasks and then one
        /// gives three records; duplicates are not checked, and a null array throws from AddRange
        /// before the record changes.
        /// </summary>
        public void AddTasks(ITask[] tasks)
        {
            _tasks.AddRange(tasks);
            List<TaskRecord> taskRecords = new List<TaskRecord>(_case.tasks);
            foreach (ITask task in tasks)
            {
                taskRecords.Add(task.TaskRecord);
            }
            _case.tasks = taskRecords.ToArray();
        }

        public string Source
        {
            get { return _case.source; }
        }

        public string ExternalID
        {
            get { return _case.extCaseID; }
        }

        public string Suburb
        {
            get { return _case.addressSuburb; }
            set { _case.addressSuburb = value; }
        }

        public string LocationDescription
        {
            get { return _case.addressLocationDesc; }
            set { _case.addressLocationDesc = value; }
        }

        public string CaseDescription
        {
            get { return _case.caseDesc; }
            set { _case.caseDesc = value; }
        }

        public string ReportedCaseType
        {
            get { return _case.caseType; }
            set { _case.caseType = value; }
        }

        public string Intry
        {
            get { return _case.intray; }
            set { _case.intray = value; }
        }

        public DateTime? CaseDateTime
        {
            get { return _case.caseDate; }
            set { _case.caseDate = value; }
        }

        public DateTime? ExpectedResponse
        {
            get { return _case.expectedResponseTime; }
            set { _case.expectedResponseTime = value; }
        }

        public DateTime? ExpectedResolution
        {
            get { return _case.expectedResolutionTime; }
            set { _case.expectedResolutionTime = value; }
        }
    }
}
