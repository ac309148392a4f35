/*
 * Queues PatchHelper.DropColumn_Command results for twelve columns on ParkPassiveAreas, then the
 * same twelve on ParkPassiveAreas_archived, 24 commands in all. The column set adds
 * openSpaceHealth and landscHealth pairs to the shared index columns. The constructor does all the
 * work, and ID and Description return constants.
 */
using System;
using System.Collections.Generic;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    class RemoveHealthColumns059_ParkPassiveAreas : SqlPatch
    {
        public override System.Guid ID
        {
            get
            {
                return new Guid("f2a5d8b97ab84fd3bf3e0b97fd47bac9");
            }
        }

        public override string Description
        {
            get
            {
                return "Remove Health Columns from ParkPassiveAreas";
            }
        }

        public RemoveHealthColumns059_ParkPassiveAreas()
        {
                // Set ahead of the try block, so an exception while building the commands does not
                // skip it.
                IgnoreError = false;
            try
            {
                // Six Range names followed by their six Factor counterparts, in the same prefix
                // order.
                var healthColumns = new List<string>
                {
                    "OCIHealthRange",
                    "openSpaceHealthRange",
                    "landscHealthRange",
                    "APIRange",
                    "ACIRange",
                    "ORIRange",
                    "OCIHealthFactor",
                    "openSpaceHealthFactor",
                    "landscHealthFactor",
                    "APIFactor",
                    "ACIFactor",
                    "ORIFactor"
                };

                healthColumns.ForEach(column => SqlQueryCommand.Add((PatchHelper.DropColumn_Command("ParkPassiveAreas", column))));
                // This second ForEach starts after the first returns, so archived-table commands
                // occupy positions 13 to 24.
                healthColumns.ForEach(column => SqlQueryCommand.Add((PatchHelper.DropColumn_Command("ParkPassiveAreas_archived", column))));
            }
            catch (System.Exception e)
            {
                // Catches any exception, logs it and lets construction finish.
                Logger.Error(e);
            }
        }
   }

    }
