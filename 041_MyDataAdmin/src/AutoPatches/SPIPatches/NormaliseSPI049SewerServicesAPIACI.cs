/*
 * Queues a database patch for the SewerServices table. Its constructor hands SqlQueryCommand to
 * the shared API/ACI column-migration helper and adds no other statements.
 */
using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    class NormaliseSPI049SewerServicesAPIACI : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid(@"{94126569-611A-4D7A-B072-2ED4E82B2084}"); }
        }

        public override string Description
        {
            get { return @"Service Potential Index Upgrade 049 - Sewer Services migrate API/ACI"; }
        }

        public NormaliseSPI049SewerServicesAPIACI()
        {
            IgnoreError = false;

            // The helper is given the command list itself and appends its statements there,
            // instead of returning one command to Add.
            PatchHelperOneShot.MigrateAPIACItoNewColumns(SqlQueryCommand, "SewerServices");
        }
    }
}
