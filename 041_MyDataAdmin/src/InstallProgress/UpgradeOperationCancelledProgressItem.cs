/*
 * Progress item that marks an upgrade as cancelled. When run, it logs the supplied reason and sets
 * DomainModel to Cancelled, does no other work, and always returns true.
 */
using System;
using Cysalix.Controls.ProgressControl.Multiple;
using Cysalix.Controls.ProgressControl.Multiple.DomainModels;
using Cysalix.Controls.ProgressControl.Multiple.Interfaces;
using log4net;

namespace MyData.Admin.InstallProgress
{
    public class UpgradeOperationCancelledProgressItem : IProgressActionItem
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(UpgradeOperationCancelledProgressItem));

        public UpgradeOperationCancelledProgressItem(string reason)
        {
            // string reason: reason for cancelling the operation 
            Reason = reason;
            
            DomainModel = new MultipleProgressDomainModel("Cancelling upgrade myData operation");
            Action = CancelUpgradeOperation;
        }

        /// <summary>
        /// Reason is read when Action runs, not at construction, so a value set afterwards is the
        /// one that gets logged.
        /// </summary>
        public string Reason { get; set; }

        private bool CancelUpgradeOperation()
        {
            DomainModel.Status = ItemStatus.InProgress;
            DomainModel.Style = ProgressStyle.Marquee;
            DomainModel.Message = "Cancelling";

            Logger.Info(string.Format("{0} - Cancelling myData upgrade operation", Reason));

            DomainModel.Message = string.Format("cancelled successfuly");
            // The final status is Cancelled rather than Failed or Success; the InProgress and
            // Marquee values set above are overwritten within the same call.
            DomainModel.Status = ItemStatus.Cancelled;
            DomainModel.Style = ProgressStyle.ProgressBar;
            return true;
            
        }

        public Func<bool> Action { get; set; }
        public MultipleProgressDomainModel DomainModel { get; set; }
    }
}
