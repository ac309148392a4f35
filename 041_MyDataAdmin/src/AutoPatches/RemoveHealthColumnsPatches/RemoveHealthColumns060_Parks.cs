/*
 * Builds ten PatchHelper.DropColumn_Command results for Parks and ten for Parks_archived, 20 in
 * all, inside the constructor. The list holds OCI, openSpace, hard, API and ACI pairs, each as a
 * Range and a Factor name.
 */
using System;
using System.Collections.Generic;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    class RemoveHealthColumns060_Parks : SqlPatch
    {
        public override System.Guid ID
        {
            get
            {
                // Guid parsing ignores letter case, so the mixed upper and lower hex digits give
                // the same value as an all-lowercase string.
                return new Guid("6aeb60ccCFF54ae39c20E579bad92ac8");
            }
        }

        public override string Description
        {
            get
            {
                return "Remove Health Columns from Parks";
            }
        }

        public RemoveHealthColumns060_Parks()
        {
            IgnoreError = false;
            try
            {
                // Five Range names and five Factor names. The trailing comma adds no entry.
                var healthColumns = new List<string>
                {
                    "OCIHealthRange",
                    "openSpaceHealthRange",
                    "hardHealthRange",
                    "APIRange",
                    "ACIRange",
                    "OCIHealthFactor",
                    "openSpaceHealthFactor",
                    "hardHealthFactor",
                    "APIFactor",
                    "ACIFactor",
                };

                healthColumns.ForEach(column => SqlQueryCommand.Add((PatchHelper.DropColumn_Command("Parks", column))));
                // Queued after all Parks commands, in the same column order.
                healthColumns.ForEach(column => SqlQueryCommand.Add((PatchHelper.DropColumn_Command("Parks_archived", column))));
            }
            catch (System.Exception e)
            {
                // The exception is logged and not rethrown.
                Logger.Error(e);
            }

        }
    }
}
