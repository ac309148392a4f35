/*
 * Migrates the Parks open space SPI by first deriving an averaged condition for the live table.
 * The constructor adds a varchar(254) column overallParkCond_temp and fills it from the average of
 * seven condition columns. It then migrates openSpaceSPI and openSpacePattern against that column
 * on Parks and against overallParkCond on Parks_archived. Last, it adds missing combo items and
 * copies length into openSpaceUnit on the archive table.
 */
using System;
using System.Collections.Generic;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    class NormaliseSPI191ParksOpenSpace : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("{E855CCC7-9AFB-4D20-9DCB-1FD7C8B4AECA}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 191 - Parks: open space SPI Values"; }
        }

        internal NormaliseSPI191ParksOpenSpace()
        {
            IgnoreError = false;

            //Set up the temporary column to be averaged out
            SqlQueryCommand.Add(PatchHelper.AddColumnCommand("Parks", "overallParkCond_temp", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.UpdateAndAverageColumnValue_Command("Parks", new List<string> { "passiveSurface", "gardenBed", "trees", "playingSurface", "soilStructure", "surroundingSurface", "vandalism" }, "overallParkCond_temp", false));

            // This call must stay after the two statements above, which create and fill the temp
            // column it reads.
            PatchHelperOneShot.MigrateSPItoDouble(SqlQueryCommand, "Parks", "openSpaceSPI", "openSpacePattern", "overallParkCond_temp");
            PatchHelperOneShot.MigrateSPItoDouble(SqlQueryCommand, "Parks_archived", "openSpaceSPI", "openSpacePattern", "overallParkCond");

            //copy new SPI fields into SPI fields
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Parks", "openSpaceSPIMDCB", "*", "openSpaceSPI");

            //copy UOM
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Parks_archived", "length", "openSpaceUnit"));
        }
    }
}
