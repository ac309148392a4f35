/*
 * Defines a patch that queues four PatchHelper commands changing numberOfDoors and numberOfWindows
 * to int in Buildings and Buildings_archived.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.Patches
{
    class AlterBuildingsNoOfDoorsAndWindowsType : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("905DC5CA-BEB2-40E3-932D-A4D2F2C7645E"); }
        }

        public override string Description
        {
            get { return "Alter Buildings category column numberOfDoors and numberOfWindows from double to int"; }
        }

        public AlterBuildingsNoOfDoorsAndWindowsType()
        {
            IgnoreError = false;

            // The arguments match the other doors-and-windows patches: type "int", numeric
            // argument 0, flag true. Only the table names differ between those patches.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Buildings", "numberOfDoors", "int", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Buildings_archived", "numberOfDoors", "int", 0, true));

            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Buildings", "numberOfWindows", "int", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Buildings_archived", "numberOfWindows", "int", 0, true));
        }
    }
}
