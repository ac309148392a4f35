/*
 * Wraps a report-database cleanup call as a progress item whose Action runs the cleanup and
 * reports the outcome on DomainModel.
 */
using System;
using Cysalix.Controls.ProgressControl.Multiple;
using Cysalix.Controls.ProgressControl.Multiple.DomainModels;
using Cysalix.Controls.ProgressControl.Multiple.Interfaces;
using MyData.Components.Services.SSASReporting.Implementation;

namespace MyData.Admin.InstallProgress
{
    public class CleanUpReportDatabaseProgressItem : IProgressActionItem
    {
        private readonly ISSASReportsCleanup _reportsCleanup;

        public CleanUpReportDatabaseProgressItem(ISSASReportsCleanup reportsCleanup)
        {
            _reportsCleanup = reportsCleanup;
            DomainModel = new MultipleProgressDomainModel("Compacting Report database data");
            Action = CleanupDatabaseData;
        }

        /// <summary>
        /// Any exception from the cleanup becomes a Failed status with the text "Error:
        /// &lt;message&gt;". The method returns true in both outcomes, so callers see a failure
        /// only through DomainModel.Status.
        /// </summary>
        private bool CleanupDatabaseData()
        {
            string msg = string.Empty;
            try
            {
                DomainModel.Message = "Compacting redundant data from report data-base data.";
                DomainModel.Style = ProgressStyle.Marquee;
                _reportsCleanup.CleanDeletedReports();
            }
            catch (Exception ex)
            {
                msg = string.Format("Error: {0}", ex.Message);
            }

            // msg is assigned only in the catch block and always starts with "Error: ", so it is
            // non-empty exactly when the cleanup threw.
            if (!string.IsNullOrEmpty(msg))
            {
                DomainModel.Message = msg;
                DomainModel.Status = ItemStatus.Failed;
            }
            else
            {
                DomainModel.Message = string.Format("Cleaned-up redundant report data-base data.");
                DomainModel.Status = ItemStatus.Success;
            }
            DomainModel.Style = ProgressStyle.Marquee;
            return true;
        }

        #region IProgressActionItem Implementation

        public Func<bool> Action { get; set; }
        public MultipleProgressDomainModel DomainModel { get; set; }

        #endregion
    }
}
