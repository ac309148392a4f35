/*
 * Builds a patch that removes ExecutedPatch records for patches that are no longer registered. At
 * construction it reads the ExecutedPatch rows through a DevExpress XPO unit of work on a
 * connection from the database service. It then removes the IDs of RequiredPatches and
 * RequiredReportDBPatches from that set, and queues one DELETE for each ID left, after a leading
 * SELECT COUNT(*). The command list is fixed when the object is created.
 */
using Cysalix.Data.Database;
using MyData.Components.Patch;
using System;
using System.Linq;

namespace MyData.Admin.AutoPatches.Patches
{
    class CleanupPatches : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("{5BAF1DD1-62EC-4C1D-A240-4FED386E386B}");
            }
        }

        public override string Description
        {
            get
            {
                return "Clean up un-registered patches";
            }
        }

        private readonly IDatabaseService _databaseService;

        internal CleanupPatches(IDatabaseService databaseService)
        {
            IgnoreError = false;

            // A null service leaves the command list empty, and no database is read.
            if (databaseService == null) return;
            _databaseService = databaseService;

            SqlQueryCommand.Add("SELECT COUNT(*) FROM ExecutedPatch");
            using (var unit = new DevExpress.Xpo.UnitOfWork())
            {
                unit.Connection = _databaseService.CreateConnection();

                // One fixed ID is filtered out here, so its record is never queued for deletion.
                var executed = new DevExpress.Xpo.XPCollection<ExecutedPatch>(unit)
                               .Where(a => a.ID != new Guid("4259203d-d381-4f5e-b208-ee707a260ef9"))
                               .ToArray();

                var required = new RequiredPatches(null, null).Patches.ToArray();
                var requiredReportDb = new RequiredReportDBPatches().Patches.ToArray();

                // Example: executed {A, B, C}, required {A} and report {B} leave {C}. Except also
                // drops duplicate IDs, so each ID gets at most one DELETE.
                var toDelete = executed.Select(a => a.ID)
                    .Except(required.Select(a => a.ID))
                    .Except(requiredReportDb.Select(a => a.ID)).ToArray();

                // With nothing to delete, only the SELECT COUNT(*) stays queued, and leaving the
                // using block disposes the unit of work.
                if (!toDelete.Any()) return;
                foreach (var id in toDelete)
                {
                    SqlQueryCommand.Add(string.Format("DELETE FROM ExecutedPatch WHERE ID = '{0}'", id));
                }
            }
        }
    }
}
