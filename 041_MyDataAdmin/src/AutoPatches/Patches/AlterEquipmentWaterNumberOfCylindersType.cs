/*
 * Defines a patch that has PatchHelperOneShot add commands converting numberOfCylinders in
 * EquipmentWater and EquipmentWater_archived to int.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.Patches
{
    class AlterEquipmentWaterNumberOfCylindersType : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("11741F91-622F-4843-AC3A-002326CA5AF5"); }
        }

        public override string Description
        {
            get { return "Alter EquipmentWater category column numberOfCylinders from string to int"; }
        }

        public AlterEquipmentWaterNumberOfCylindersType()
        {
            IgnoreError = false;

            // This mirrors the EquipmentSewerage patch exactly, except for table names. The helper
            // writes straight into the command list, live table first.
            PatchHelperOneShot.MigrateColumnToInt(SqlQueryCommand, "EquipmentWater", "numberOfCylinders", false);
            PatchHelperOneShot.MigrateColumnToInt(SqlQueryCommand, "EquipmentWater_archived", "numberOfCylinders", false);
        }
    }
}
