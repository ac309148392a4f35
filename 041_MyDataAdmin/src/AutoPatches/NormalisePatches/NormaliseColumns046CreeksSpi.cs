/*
 * Queues Creeks SPI commands. The live table goes through the scaling helper with creekCondRaw,
 * creekCond and mainSPI, while the archive pairs creekCond with mainSPI and pipeLength with Unit.
 * Combo items for mainSPI are queued last.
 */
using System;
using MyData.Components.Patch;


namespace MyData.Admin.AutoPatches.NormalisePatches
{
    class NormaliseColumns046CreeksSpi : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("{E40B4AE2-B028-4C89-9ED4-D3517FC45FE7}");
            }
        }

        public override string Description
        {
            get
            {
                return "Normalise Columns 46 - Creeks: SPI Values";
            }
        }

        internal NormaliseColumns046CreeksSpi()
        {
            IgnoreError = false;

            // Takes the command list itself rather than returning one string, so it may queue more
            // than one statement.
            PatchHelper.UpdateAndScaleColumnValue_Command(SqlQueryCommand, "Creeks", "creekCondRaw", "creekCond", "mainSPI", true);
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Creeks_archived", "creekCond", "mainSPI", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Creeks_archived", "pipeLength", "Unit", true));
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Creeks", "mainSPIMDCB", "*", "mainSPI");
        }
    }
}
