/*
 * Queues PatchHelper.DropColumn_Command results for twelve columns on PoolStructures and then on
 * PoolStructures_archived, 24 in all. Besides the OCI, API, ACI and ORI columns, the set has
 * structureHealth and liningHealth pairs. The constructor does all the work, and ID and
 * Description are constants.
 */
using System;
using System.Collections.Generic;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    class RemoveHealthColumns063_PoolStructures : SqlPatch
    {
        public override System.Guid ID
        {
            get
            {
                // The Guid constructor accepts this 32-hex-digit form without hyphens.
                return new Guid("41d621372a184194b19e2fc46b56641b");
            }
        }

        public override string Description
        {
            get
            {
                return "Remove Health Columns from PoolStructures";
            }
        }

        public RemoveHealthColumns063_PoolStructures()
        {
            IgnoreError = false;
            try
            {
                // Six Range names then six Factor names, in matching prefix order.
                var healthColumns = new List<string>
                {
                    "OCIHealthRange",
                    "APIRange",
                    "ACIRange",
                    "ORIRange",
                    "structureHealthRange",
                    "liningHealthRange",
                    "OCIHealthFactor",
                    "APIFactor",
                    "ACIFactor",
                    "ORIFactor",
                    "structureHealthFactor",
                    "liningHealthFactor"
                };

                healthColumns.ForEach(column => SqlQueryCommand.Add((PatchHelper.DropColumn_Command("PoolStructures", column))));
                // Second pass over the same list. The archived-table commands follow all twelve
                // live-table ones.
                healthColumns.ForEach(column => SqlQueryCommand.Add((PatchHelper.DropColumn_Command("PoolStructures_archived", column))));
            }
            catch (System.Exception e)
            {
                // Logged and swallowed, so construction never fails outward.
                Logger.Error(e);
            }
        }
    }
}
