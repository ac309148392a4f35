/*
 * Queues a PatchHelper.DropColumn_Command result for each of twelve columns on ParkActiveAreas,
 * then on ParkActiveAreas_archived, 24 in all. The column set includes activeAreaHealth and
 * miscHealth pairs besides the shared index columns. All the work is done by the constructor.
 */
using System;
using System.Collections.Generic;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    class RemoveHealthColumns055_ParkActiveAreas : SqlPatch
    {
        public override System.Guid ID
        {
            get
            {
                return new Guid("d4c5c65d10fb42868b3c900d8c2a15ac");
            }
        }

        public override string Description
        {
            get
            {
                return "Remove Health Columns from ParkActiveAreas";
            }
        }

        public RemoveHealthColumns055_ParkActiveAreas()
        {
            // Assigned before the try block, so it is set whatever happens while the commands are
            // built.
            IgnoreError = false;
            try
            {
                // Six Range names and six Factor names with matching prefixes. Their order here is
                // the order of the queued commands.
                var healthColumns = new List<string>
                {
                    "OCIHealthRange",
                    "APIRange",
                    "ACIRange",
                    "ORIRange",
                    "activeAreaHealthRange",
                    "miscHealthRange",
                    "OCIHealthFactor",
                    "APIFactor",
                    "ACIFactor",
                    "ORIFactor",
                    "activeAreaHealthFactor",
                    "miscHealthFactor",
                };

                healthColumns.ForEach(column => SqlQueryCommand.Add((PatchHelper.DropColumn_Command("ParkActiveAreas", column))));
                // Runs after every live-table command has been added, so entries 13 to 24 all
                // target the archived table.
                healthColumns.ForEach(column => SqlQueryCommand.Add((PatchHelper.DropColumn_Command("ParkActiveAreas_archived", column))));
            }
            catch (System.Exception e)
            {
                // It swallows the exception after logging, so the patch may hold fewer than 24
                // commands.
                Logger.Error(e);
            }
        }
    }
}
