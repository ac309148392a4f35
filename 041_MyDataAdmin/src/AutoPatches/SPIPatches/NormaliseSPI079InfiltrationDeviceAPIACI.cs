/*
 * Defines a fixed-GUID patch whose constructor sets IgnoreError to false, then gives its
 * SqlQueryCommand list and the InfiltrationDevice table name to the shared API/ACI migration
 * helper.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI079InfiltrationDeviceAPIACI : SqlPatch
    {
        public override Guid ID => new Guid("{A3068F0B-B7BB-483F-8760-D3A209826A1F}");


        public override string Description =>
            "Service Potential Index Upgrade 079 - InfiltrationDevice migrate API/ACI";

        public NormaliseSPI079InfiltrationDeviceAPIACI()
        {
            IgnoreError = false;

            PatchHelperOneShot.MigrateAPIACItoNewColumns(SqlQueryCommand, "InfiltrationDevice");
        }
    }
}
