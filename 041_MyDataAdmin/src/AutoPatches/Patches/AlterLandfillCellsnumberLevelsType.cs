/*
 * Defines a patch that queues PatchHelper commands changing the numberLevels column of
 * LandfillCells and LandfillCells_archived to int.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.Patches
{
    class AlterLandfillCellsnumberLevelsType : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("CA1C6AA0-448D-4E3E-944D-DD0134ED06D7"); }
        }

        public override string Description
        {
            get { return "Alter LandfillCells category column numberLevels from double to int"; }
        }

        public AlterLandfillCellsnumberLevelsType()
        {
            IgnoreError = false;

            // The arguments "int", 0 and true are the same as in the other double-to-int patches.
            // Only the live and archived table names change.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("LandfillCells", "numberLevels", "int", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("LandfillCells_archived", "numberLevels", "int", 0, true));
        }
    }
}
