/*
 * Queues OpenDrains SPI commands. The live table goes through the scaling helper with
 * drainCondRaw, drainCond and mainSPI. The archive pairs drainCond with mainSPI and length with
 * Unit, and mainSPI combo items follow.
 */
using System;
using MyData.Components.Patch;


namespace MyData.Admin.AutoPatches.NormalisePatches
{
    class NormaliseColumns067OpenDrainsSpi : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("{A92F9980-4C58-4892-80C1-BD25FD87ED93}");
            }
        }

        public override string Description
        {
            get
            {
                return "Normalise Columns 67 - OpenDrains: SPI Values";
            }
        }

        public NormaliseColumns067OpenDrainsSpi()
        {
            IgnoreError = false;


            PatchHelper.UpdateAndScaleColumnValue_Command(SqlQueryCommand, "OpenDrains", "drainCondRaw", "drainCond", "mainSPI", true);
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("OpenDrains_archived", "drainCond", "mainSPI", true));
            // The archive's Unit source is length, which the dimensions patch also pairs with
            // dimensionsLength.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("OpenDrains_archived", "length", "Unit", true));
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "OpenDrains", "mainSPIMDCB", "*", "mainSPI");
        }
    }
}
