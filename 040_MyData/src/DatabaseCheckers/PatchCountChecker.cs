/*
 * Compares the patch IDs recorded in the database through an XPO unit of work with the union of
 * the required main and report-database patch IDs. Recorded IDs that appear in neither required
 * set are logged, and a generic exception is thrown. This happens only when one specific marker
 * patch is among the recorded ones.
 */
using System;
using System.Text;
using Cysalix.Data.Database;
using DevExpress.Xpo;
using log4net;
using MyData.Admin.AutoPatches;
using MyData.Components.Patch;
using System.Data.Common;
using System.Linq;

namespace MyData.DatabaseCheckers
{
    class PatchCountChecker
    {
        /// <summary>
        /// Sets the log from log4net manager.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(PatchCountChecker));
        protected readonly IDatabaseService DatabaseService;

        public PatchCountChecker(IDatabaseService databaseService)
        {
            DatabaseService = databaseService;
        }

        public void CheckCountofPatches()
        {
            using (DbConnection testConnection = DatabaseService.CreateConnection())
            {
                // The unit of work reads ExecutedPatch records over the connection assigned to it
                // below.
                using (var work = new UnitOfWork())
                { 
                    var requiredPatches = new RequiredPatches(null, null).Patches;
                    var requiredReportDbPatches = new RequiredReportDBPatches().Patches;

                    work.Connection = testConnection;
                 
                    // One fixed patch ID is excluded from the recorded set before comparing.
                    var patches = (from a in new XPCollection<ExecutedPatch>(work) where a.ID != new Guid("4259203d-d381-4f5e-b208-ee707a260ef9") select a).ToArray();
                    var mainpatches = requiredPatches as IPatch[] ?? requiredPatches.ToArray();
                    var reportsPatches = requiredReportDbPatches as IPatch[] ?? requiredReportDbPatches.ToArray();
                    // Except gives distinct IDs. For example, recorded {A,B,X} minus main {A}
                    // minus report {B} leaves {X}.
                    var diffIds = patches.Select(a => a.ID).Except(mainpatches.Select(a => a.ID))
                                         .Except(reportsPatches.Select(a => a.ID)).ToArray();
                    // Returns without error when nothing is unknown, or when the marker patch has
                    // not been recorded.
                    if (!diffIds.Any()||patches.All(a=>a.ID!=new Guid("{5BAF1DD1-62EC-4C1D-A240-4FED386E386B}")))
                    {
                        return;
                    }
                    var builder = new StringBuilder();
                    foreach (Guid id in diffIds)
                    {
                        builder.AppendLine(id.ToString());
                    }
                    // Lists each unknown ID on its own line.
                    Logger.ErrorFormat(" Schema error codes:\r\n                                   {0}", builder);
                    throw new Exception("myData has detected a schema mismatch and cannot continue, please contact your System administrator");
                }
            }         
        }
    }
}
