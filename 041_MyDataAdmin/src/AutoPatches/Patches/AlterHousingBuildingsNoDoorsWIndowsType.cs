/*
 * Defines a patch that queues PatchHelper commands changing numberOfDoors and numberOfWindows to
 * int in HousingBuildings and HousingBuildings_archived.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.Patches
{
    class AlterHousingBuildingsNoDoorsWIndowsType : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("30E16E17-3F51-4B12-8332-B94DBF44DFC3"); }
        }

        public override string Description
        {
            get { return "Alter HousingBuildings category column numberOfDoors and numberOfWindows from double to int "; }
        }

        public AlterHousingBuildingsNoDoorsWIndowsType()
        {
            IgnoreError = false;

            // These are four commands: each column for the live table, then for the archived
            // table, all with "int", 0 and true. The trailing space in the Description string does
            // not affect the commands.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("HousingBuildings", "numberOfDoors", "int", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("HousingBuildings_archived", "numberOfDoors", "int", 0, true));

            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("HousingBuildings", "numberOfWindows", "int", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("HousingBuildings_archived", "numberOfWindows", "int", 0, true));
        }
    }
}
