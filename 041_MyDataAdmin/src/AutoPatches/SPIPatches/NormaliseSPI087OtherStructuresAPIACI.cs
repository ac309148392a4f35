/*
 * Defines a fixed-GUID patch whose constructor sets IgnoreError to false and passes its
 * SqlQueryCommand list with the OtherStructures table name to the shared API/ACI helper.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI087OtherStructuresAPIACI : SqlPatch
    {
        public override Guid ID => new Guid("{559EBF0F-F91B-4662-A918-9D8E749BB921}");


        public override string Description =>
            "Service Potential Index Upgrade 087 - OtherStructures migrate API/ACI";

        public NormaliseSPI087OtherStructuresAPIACI()
        {
            IgnoreError = false;

            PatchHelperOneShot.MigrateAPIACItoNewColumns(SqlQueryCommand, "OtherStructures");
        }
    }
}
