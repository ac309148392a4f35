/*
 * Defines a fixed-GUID patch whose constructor first sets IgnoreError to false and then passes its
 * command list and the ElectricalComponants table name to the shared API/ACI migration helper.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI073ElectricalComponantsAPIACI : SqlPatch
    {
        public override Guid ID => new Guid("{20C7B7BC-12FA-4DCB-91CC-798EE36F65E3}");


        public override string Description =>
            "Service Potential Index Upgrade 073 - ElectricalComponants migrate API/ACI";

        public NormaliseSPI073ElectricalComponantsAPIACI()
        {
            IgnoreError = false;

            PatchHelperOneShot.MigrateAPIACItoNewColumns(SqlQueryCommand, "ElectricalComponants");
        }
    }
}
