/*
 * Defines a patch that has PatchHelperOneShot add commands converting the numberOfCylinders column
 * of EquipmentSewerage and its archived table to int.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.Patches
{
    class AlterEquipmentSewerageNumberOfCylindersType : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("20F757EB-2341-436D-869E-B9BEC1C5DCD6"); }
        }

        public override string Description
        {
            get { return "Alter EquipmentSewerage category column numberOfCylinders from string to int"; }
        }

        public AlterEquipmentSewerageNumberOfCylindersType()
        {
            IgnoreError = false;

            // MigrateColumnToInt receives SqlQueryCommand and adds its own entries instead of
            // returning one command. It is called with false as its last argument, where the
            // PatchHelper calls in other patches pass true.
            PatchHelperOneShot.MigrateColumnToInt(SqlQueryCommand, "EquipmentSewerage", "numberOfCylinders", false);
            PatchHelperOneShot.MigrateColumnToInt(SqlQueryCommand, "EquipmentSewerage_archived", "numberOfCylinders", false);
        }
    }
}
