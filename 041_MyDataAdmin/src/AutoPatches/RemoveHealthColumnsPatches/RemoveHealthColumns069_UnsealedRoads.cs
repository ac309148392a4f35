/*
 * Queues PatchHelper.DropColumn_Command results for twelve columns on UnsealedRoads and then on
 * UnsealedRoads_archived, 24 commands. The set holds OCIHealth, pavementHealth, formationHealth,
 * API, ACI and ORI columns as Range and Factor pairs. The constructor does all the work.
 */
using System;
using System.Collections.Generic;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    class RemoveHealthColumns069_UnsealedRoads : SqlPatch
    {
        public override System.Guid ID
        {
            get
            {
                // Hyphenated Guid form, parsed to a fixed value on each get.
                return new Guid("a89abff2-9781-4ec1-b89c-29cb18af157d");
            }
        }

        public override string Description
        {
            get
            {
                return "Remove Health Columns from UnsealedRoads";
            }
        }

        public RemoveHealthColumns069_UnsealedRoads()
        {
            IgnoreError = false;
            try
            {
                // Six Range names then six Factor names. The trailing comma adds no entry.
                var healthColumns = new List<string>
                {
                    "OCIHealthRange",
                    "pavementHealthRange",
                    "formationHealthRange",
                    "APIRange",
                    "ACIRange",
                    "ORIRange",
                    "OCIHealthFactor",
                    "pavementHealthFactor",
                    "formationHealthFactor",
                    "APIFactor",
                    "ACIFactor",
                    "ORIFactor",
                };

                healthColumns.ForEach(column => SqlQueryCommand.Add((PatchHelper.DropColumn_Command("UnsealedRoads", column))));
                // The archived pass follows the live one, taking positions 13 to 24.
                healthColumns.ForEach(column => SqlQueryCommand.Add((PatchHelper.DropColumn_Command("UnsealedRoads_archived", column))));
            }
            catch (System.Exception e)
            {
                // Logged and swallowed, so some commands may already be queued when an error
                // occurs.
                Logger.Error(e);
            }
        }
    }
}
