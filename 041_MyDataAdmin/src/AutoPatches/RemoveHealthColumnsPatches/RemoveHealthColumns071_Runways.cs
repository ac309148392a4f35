/*
 * Queues PatchHelper.DropColumn_Command results for twenty columns on Runways and then on
 * Runways_archived, 40 commands. The list covers surface, pavement, pavSubbase, shoulder,
 * rightShould and formation layers plus OCIHealth, API, ACI and ORI, each as a Range and then a
 * Factor name. The constructor does all the work, and ID and Description return constants.
 */
using System;
using System.Collections.Generic;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    class RemoveHealthColumns071_Runways : SqlPatch
    {
        public override System.Guid ID
        {
            get
            {
                // The Guid constructor accepts this unhyphenated 32-digit form.
                return new Guid("eb8b01acc8cb4f15b0a9fbbfe02c5b35");
            }
        }

        public override string Description
        {
            get
            {
                return "Remove Health Columns from Runways";
            }
        }

        public RemoveHealthColumns071_Runways()
        {
            IgnoreError = false;
            try
            {
                // Ten Range names followed by ten Factor names in the same prefix order, so the
                // Range drops come first for each table.
                var healthColumns = new List<string>
                {
                    "OCIHealthRange",
                    "surfaceHealthRange",
                    "pavementHealthRange",
                    "pavSubbaseHealthRange",
                    "shoulderHealthRange",
                    "rightShouldHealthRange",
                    "formationHealthRange",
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
                    "APIFactor",
                    "ACIFactor",
                    "ORIFactor"
                };

                // Adds commands 1 to 20 for the live table, one per name in list order.
                healthColumns.ForEach(column => SqlQueryCommand.Add((PatchHelper.DropColumn_Command("Runways", column))));
                // Runs after the loop above has finished, adding commands 21 to 40 for the
                // archived table.
                healthColumns.ForEach(column => SqlQueryCommand.Add((PatchHelper.DropColumn_Command("Runways_archived", column))));
            }
            catch (System.Exception e)
            {
                // The exception is logged and swallowed, so the patch may hold fewer than 40
                // commands.
                Logger.Error(e);
            }
        }
    }
}
