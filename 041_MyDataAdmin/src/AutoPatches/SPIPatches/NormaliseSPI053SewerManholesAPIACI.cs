/*
 * Sets up the API/ACI column migration for the SewerManholes table. The constructor queues the
 * work into SqlQueryCommand through the shared helper.
 */
using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    class NormaliseSPI053SewerManholesAPIACI : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid(@"{CFEA2B93-00A0-4845-82EA-B030EB51C248}"); }
        }

        public override string Description
        {
            get { return @"Service Potential Index Upgrade 053 - Sewer Manholes migrate API/ACI"; }
        }

        public NormaliseSPI053SewerManholesAPIACI()
        {
            // IgnoreError is set to false before any command is queued, as in each patch in this
            // folder.
            IgnoreError = false;

            PatchHelperOneShot.MigrateAPIACItoNewColumns(SqlQueryCommand, "SewerManholes");
        }
    }
}
