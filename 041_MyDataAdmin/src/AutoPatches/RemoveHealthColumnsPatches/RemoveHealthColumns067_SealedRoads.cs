/*
 * Queues a PatchHelper.DropColumn_Command result for each of twenty-four columns on SealedRoads,
 * then on SealedRoads_archived, 48 commands in all. The list covers surface, pavement, subbase,
 * shoulder, formation and US-prefixed pavement layers as well as the OCI, API, ACI and ORI
 * columns, each as a Range and a Factor name. The constructor does all the work, and ID and
 * Description are constants.
 */
using System;
using System.Collections.Generic;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    class RemoveHealthColumns067_SealedRoads : SqlPatch
    {
        public override System.Guid ID
        {
            get
            {
                // Hyphenated Guid form. The Guid constructor parses it the same way as the
                // unhyphenated form.
                return new Guid("b195f585-97fd-4ddf-b268-8e3b931deccc");
            }
        }

        public override string Description
        {
            get
            {
                return "Remove Health Columns from SealedRoads";
            }
        }

        public RemoveHealthColumns067_SealedRoads()
        {
            IgnoreError = false;
            try
            {
                // Twelve Range names followed by twelve Factor names with the same prefixes in the
                // same order, so commands 1 to 12 drop the Range columns and 13 to 24 the Factor
                // columns.
                var healthColumns = new List<string>
                {
                    "OCIHealthRange",
                    "surfaceHealthRange",
                    "pavementHealthRange",
                    "pavSubbaseHealthRange",
                    "shoulderHealthRange",
                    "rightShouldHealthRange",
                    "formationHealthRange",
                    "USpavementHealthRange",
                    "USpavSubbaseHealthRange",
                    "APIRange",
                    "ACIRange",
                    "ORIRange",
                    "OCIHealthFactor",
                    "surfaceHealthFactor",
                    "pavementHealthFactor",
                    "pavSubbaseHealthFactor",
                    "shoulderHealthFactor",
                    "rightShouldHealthFactor",
                    "formationHealthFactor",
                    "USpavementHealthFactor",
                    "USpavSubbaseHealthFactor",
                    "APIFactor",
                    "ACIFactor",
                    "ORIFactor"
                };

                healthColumns.ForEach(column => SqlQueryCommand.Add((PatchHelper.DropColumn_Command("SealedRoads", column))));
                // Runs after the live-table pass, adding commands 25 to 48 for the archived table.
                healthColumns.ForEach(column => SqlQueryCommand.Add((PatchHelper.DropColumn_Command("SealedRoads_archived", column))));
            }
            catch (System.Exception e)
            {
                // A failure is logged and swallowed. Any commands added before it stay queued.
                Logger.Error(e);
            }
        }
    }
}
