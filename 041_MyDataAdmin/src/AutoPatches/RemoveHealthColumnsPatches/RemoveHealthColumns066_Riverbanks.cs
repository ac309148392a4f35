/*
 * Builds ten PatchHelper.DropColumn_Command results for Riverbanks and ten for
 * Riverbanks_archived, queued into SqlQueryCommand in list order by the constructor. ID and
 * Description are constant getters.
 */
using System;
using System.Collections.Generic;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    class RemoveHealthColumns066_Riverbanks : SqlPatch
    {
        public override System.Guid ID
        {
            get
            {
                // Bare 32-hex-digit Guid. Each get returns a new, equal instance.
                return new Guid("e7a205465d4244c9933c500c24c04cf7");
            }
        }

        public override string Description
        {
            get
            {
                return "Remove Health Columns from Riverbanks";
            }
        }

        public RemoveHealthColumns066_Riverbanks()
        {
            IgnoreError = false;
            try
            {
                // Five Range and five Factor names: OCIHealth, mainHealth, API, ACI and ORI.
                var healthColumns = new List<string>
                {
                    "OCIHealthRange",
                    "mainHealthRange",
                    "APIRange",
                    "ACIRange",
                    "ORIRange",
                    "OCIHealthFactor",
                    "mainHealthFactor",
                    "APIFactor",
                    "ACIFactor",
                    "ORIFactor"
                };

                healthColumns.ForEach(column => SqlQueryCommand.Add((PatchHelper.DropColumn_Command("Riverbanks", column))));
                // Same names against the archived table. This pass runs after the first completes,
                // so there are 20 commands in all.
                healthColumns.ForEach(column => SqlQueryCommand.Add((PatchHelper.DropColumn_Command("Riverbanks_archived", column))));
            }
            catch (System.Exception e)
            {
                // The exception is logged and not rethrown.
                Logger.Error(e);
            }

        }
    }
}
