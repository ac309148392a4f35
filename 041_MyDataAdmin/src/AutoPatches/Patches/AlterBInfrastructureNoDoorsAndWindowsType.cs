/*
 * Defines a patch that queues PatchHelper commands changing numberOfDoors and numberOfWindows in
 * BuildingsInfrastructure and BuildingsInfrastructure_archived to int. The Description says the
 * columns were double before.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.Patches
{
    class AlterBInfrastructureNoDoorsAndWindowsType : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("D11CAD74-680D-44BF-AFF6-2623E94935A7"); }
        }

        public override string Description
        {
            get { return "Alter BuildingsInfrastructure category column numberOfDoors and numberOfWindows from double to int"; }
        }

        public AlterBInfrastructureNoDoorsAndWindowsType()
        {
            IgnoreError = false;

            // Every call passes "int" with 0 and true. The varchar patches pass 254 in that
            // position, so the number goes with the type name. Commands are queued per column,
            // live table first, then the archived table.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BuildingsInfrastructure", "numberOfDoors", "int", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BuildingsInfrastructure_archived", "numberOfDoors", "int", 0, true));

            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BuildingsInfrastructure", "numberOfWindows", "int", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BuildingsInfrastructure_archived", "numberOfWindows", "int", 0, true));
        }
    }
}
