/*
 * Defines a patch that queues PatchHelper commands changing numberOfDoors and numberOfWindows in
 * EDUBuildings and EDUBuildings_archived to int.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.Patches
{
    class AlterEduBuildingsNumberOfDoorsWindowsType : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("19BC15F2-A02E-48EF-B2F1-E75E70BBCCD8"); }
        }

        public override string Description
        {
            get { return "Alter EDUBuildings category column numberOfDoors and numberOfWindows from double to int"; }
        }

        public AlterEduBuildingsNumberOfDoorsWindowsType()
        {
            IgnoreError = false;

            // The calls are ordered column by column, live table before archived. The arguments
            // are identical to the Buildings and HousingBuildings patches apart from the table
            // name.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("EDUBuildings", "numberOfDoors", "int", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("EDUBuildings_archived", "numberOfDoors", "int", 0, true));

            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("EDUBuildings", "numberOfWindows", "int", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("EDUBuildings_archived", "numberOfWindows", "int", 0, true));
        }
    }
}
