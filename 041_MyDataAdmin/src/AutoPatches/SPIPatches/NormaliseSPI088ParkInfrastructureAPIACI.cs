/*
 * Defines a fixed-GUID patch whose constructor sets IgnoreError to false and then passes its
 * command list and the ParkInfrastructure table name to the shared API/ACI migration helper.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI088ParkInfrastructureAPIACI : SqlPatch
    {
        public override Guid ID => new Guid("{52CFFB21-77E8-4B3B-A0C2-1B3E7B1B67D2}");


        public override string Description =>
            "Service Potential Index Upgrade 088 - ParkInfrastructure migrate API/ACI";

        public NormaliseSPI088ParkInfrastructureAPIACI()
        {
            IgnoreError = false;

            PatchHelperOneShot.MigrateAPIACItoNewColumns(SqlQueryCommand, "ParkInfrastructure");
        }
    }
}
