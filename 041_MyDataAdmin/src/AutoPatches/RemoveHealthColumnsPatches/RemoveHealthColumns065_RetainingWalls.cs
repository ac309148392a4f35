/*
 * Queues PatchHelper.DropColumn_Command results for fourteen columns on RetainingWalls and then on
 * RetainingWalls_archived, 28 commands. Besides the shared index columns, the list has wallHealth,
 * footingHealth and miscHealth pairs. The constructor holds all the logic, and ID and Description
 * return fixed values.
 */
using System;
using System.Collections.Generic;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    class RemoveHealthColumns065_RetainingWalls : SqlPatch
    {
        public override System.Guid ID
        {
            get
            {
                // Hyphenated Guid form, parsed to the same kind of value as the bare 32-digit
                // form.
                return new Guid("662f7d80-4990-4a32-8b41-221d94d5fb3d");
            }
        }

        public override string Description
        {
            get
            {
                return "Remove Health Columns from RetainingWalls";
            }
        }

        public RemoveHealthColumns065_RetainingWalls()
        {
            IgnoreError = false;
            try
            {
                // Seven Range names then seven Factor names, with the prefixes in the same order
                // in both halves.
                var healthColumns = new List<string>
                {
                    "OCIHealthRange",
                    "APIRange",
                    "ACIRange",
                    "ORIRange",
                    "wallHealthRange",
                    "footingHealthRange",
                    "miscHealthRange",
                    "OCIHealthFactor",
                    "APIFactor",
                    "ACIFactor",
                    "ORIFactor",
                    "wallHealthFactor",
                    "footingHealthFactor",
                    "miscHealthFactor"
                };

                healthColumns.ForEach(column => SqlQueryCommand.Add((PatchHelper.DropColumn_Command("RetainingWalls", column))));
                // Starts after all fourteen live-table commands, filling positions 15 to 28.
                healthColumns.ForEach(column => SqlQueryCommand.Add((PatchHelper.DropColumn_Command("RetainingWalls_archived", column))));
            }
            catch (System.Exception e)
            {
                // Logged and swallowed, so the constructor completes even on error.
                Logger.Error(e);
            }
        }
    }
}
