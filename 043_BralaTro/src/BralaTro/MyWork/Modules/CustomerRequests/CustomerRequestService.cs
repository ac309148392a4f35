/*
 * Loads two due intervals for customer requests from the variable manager when the service is
 * constructed and copies them into static fields on MyWorkUtility, where other code reads them.
 * The two save methods write a new interval back under the same keys that the constructor reads.
 * The save methods do not touch the static fields, so only a later construction of this service
 * puts a saved value into MyWorkUtility.
 */
using System;
using System.Data.Common;

using Cysalix.Data.Database;
using MyData.Util;
using MyData.Components.Services;
using MyData.MyWork.Toolkit;
using Cysalix.Plugin;
using PostSharp.Patterns.Threading;

namespace MyData.MyWork.Modules.CustomerRequests
{
    [RegisterKey("Customer_Request_Inspection_Due_Interval", "Customer Request Inspection Due Interval", true, false)]
    [RegisterKey("Customer_Request_Resolution_Due_Interval", "Customer Request Resolution Due Interval", true, false)]
    public class CustomerRequestService : IDBFactory
    {
        readonly IVariableManagerService _variableManagerService;

        public CustomerRequestService(IDatabaseService databaseService, IVariableManagerService variableManagerService)
        {
            DatabaseService = databaseService;
            _variableManagerService = variableManagerService;


            // A missing or empty stored value skips the assignment, so the static interval keeps
            // whatever value it already had.
            var timespanString = _variableManagerService.GetValue("Customer_Request_Inspection_Due_Interval");
            if (!String.IsNullOrEmpty(timespanString))
            {
                TimeSpan timespan;
                TimeSpan.TryParse(timespanString, out timespan);
                MyWorkUtility.CustomerRequestInspectionDueInterval = timespan; 
            }

            string timespanResolutionString = variableManagerService.GetValue("Customer_Request_Resolution_Due_Interval");

            if (!String.IsNullOrEmpty(timespanResolutionString))
            {
                TimeSpan timespan;
                TimeSpan.TryParse(timespanResolutionString, out timespan);
                MyWorkUtility.CustomerRequestResolutionDueInterval = timespan;
            }

        }

        public IDatabaseService DatabaseService { get; set; }


        [Dispatched]
        public void SaveInspectionInterval(TimeSpan timeSpan, DbConnection dbConnection = null)
        {
            // TimeSpan.ToString() uses the invariant "c" format, which the constructor's
            // TimeSpan.TryParse reads back. For example, 2 days and 4 hours is stored as
            // "2.04:00:00".
            _variableManagerService.UpdatePlugin("Customer_Request_Inspection_Due_Interval", timeSpan.ToString(), null);
        
        }

        [Dispatched]
        public void SaveResolutionInterval(TimeSpan timeSpan, DbConnection dbConnection = null)
        {
            _variableManagerService.UpdatePlugin("Customer_Request_Resolution_Due_Interval", timeSpan.ToString(), null);
        }
        
    }
}
