/*
 * Queues PatchHelper.DropColumn_Command results for twelve columns on ParkFormalAssets and then on
 * ParkFormalAssets_archived, 24 commands. The constructor builds the names and adds the commands
 * one table at a time, so all live-table drops come before any archived ones.
 */
using System;
using System.Collections.Generic;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    /// <summary>
    /// Internal by default, as no access modifier is given.
    /// </summary>
    class RemoveHealthColumns057_ParkFormalAssets : SqlPatch
    {
        public override System.Guid ID
        {
            get
            {
                return new Guid("e0cb59eec8fe4838aaf0ebe0a2766cb6");
            }
        }

        public override string Description
        {
            get
            {
                return "Remove Health Columns from ParkFormalAssets";
            }
        }

        public RemoveHealthColumns057_ParkFormalAssets()
        {
            IgnoreError = false;
            try
            {
                // Includes formalHealth and miscHealth pairs alongside the common OCI, API, ACI
                // and ORI columns, six Range and six Factor names.
                var healthColumns = new List<string>
                {
                    "OCIHealthRange",
                    "APIRange",
                    "ACIRange",
                    "ORIRange",
                    "formalHealthRange",
                    "miscHealthRange",
                    "OCIHealthFactor",
                    "APIFactor",
                    "ACIFactor",
                    "ORIFactor",
                    "formalHealthFactor",
                    "miscHealthFactor"
                };

                healthColumns.ForEach(column => SqlQueryCommand.Add((PatchHelper.DropColumn_Command("ParkFormalAssets", column))));
                // Reuses the list unchanged, so both tables lose the same twelve columns.
                healthColumns.ForEach(column => SqlQueryCommand.Add((PatchHelper.DropColumn_Command("ParkFormalAssets_archived", column))));
            }
            catch (System.Exception e)
            {
                // Logging without rethrowing means the constructor never fails outward. Commands
                // added before an exception remain.
                Logger.Error(e);
            }

        }
    }
}
