/*
 * Defines a patch that queues PatchHelper commands changing the numOutlets and numCells columns of
 * Drains and Drains_archived to int.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.Patches
{
    class AlterDrainsNumOutletsNumCellsType : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("82E6600F-508C-49B7-BD41-55A3BA551A9B"); }
        }

        public override string Description
        {
            get { return "Alter Drains category column numOutlets and numCells from double to int"; }
        }

        public AlterDrainsNumOutletsNumCellsType()
        {
            IgnoreError = false;

            // Each column gets a command for the live table and then for the archived table, with
            // "int", 0 and true passed every time. That is four entries in total.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Drains", "numOutlets", "int", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Drains_archived", "numOutlets", "int", 0, true));

            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Drains", "numCells", "int", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Drains_archived", "numCells", "int", 0, true));
        }
    }
}
