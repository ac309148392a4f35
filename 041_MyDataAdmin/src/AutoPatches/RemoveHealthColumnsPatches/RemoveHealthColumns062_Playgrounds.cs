/*
 * Fills SqlQueryCommand with PatchHelper.DropColumn_Command results for fourteen columns on
 * Playgrounds and then on Playgrounds_archived, 28 commands. The constructor builds the names and
 * queues them table by table in list order. ID and Description are constant getters.
 */
using System;
using System.Collections.Generic;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    class RemoveHealthColumns062_Playgrounds : SqlPatch
    {
        public override System.Guid ID
        {
            get
            {
                // Bare 32-digit Guid string. Every get yields an equal value.
                return new Guid("6ea114dcd9da4799b0fc5f07c59224d1");
            }
        }

        public override string Description
        {
            get
            {
                return "Remove Health Columns from Playgrounds";
            }
        }

        public RemoveHealthColumns062_Playgrounds()
        {
            IgnoreError = false;
            try
            {
                // Seven Range names (OCI, playground, struct, fence, soft, API, ACI) followed by
                // the seven matching Factor names.
                var healthColumns = new List<string>
                {
                    "OCIHealthRange",
                    "playgroundHealthRange",
                    "structHealthRange",
                    "fenceHealthRange",
                    "softHealthRange",
                    "APIRange",
                    "ACIRange",
                    "OCIHealthFactor",
                    "playgroundHealthFactor",
                    "structHealthFactor",
                    "fenceHealthFactor",
                    "softHealthFactor",
                    "APIFactor",
                    "ACIFactor"
                };

                // Adds commands 1 to 14, one per name, all for the live table.
                healthColumns.ForEach(column => SqlQueryCommand.Add((PatchHelper.DropColumn_Command("Playgrounds", column))));
                // Adds commands 15 to 28 for the archived table. It runs only after the loop above
                // has completed.
                healthColumns.ForEach(column => SqlQueryCommand.Add((PatchHelper.DropColumn_Command("Playgrounds_archived", column))));
            }
            catch (System.Exception e)
            {
                // Any exception is logged, and the constructor still returns.
                Logger.Error(e);
            }

        }
    }
}
