/*
 * Defines a patch with a fixed GUID that, when constructed, hands its own SqlQueryCommand list and
 * the table name Civil to the shared API/ACI column migration helper.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI072CivilAPIACI : SqlPatch
    {
        public override Guid ID => new Guid("{BCE7FDF7-9F3A-4F48-858E-DFE938C211E1}");

        public override string Description => "Service Potential Index Upgrade 072 - Civil migrate API/ACI";

        public NormaliseSPI072CivilAPIACI()
        {
            IgnoreError = false;

            PatchHelperOneShot.MigrateAPIACItoNewColumns(SqlQueryCommand, "Civil");
        }
    }
}
