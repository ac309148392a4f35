/*
 * Defines a patch with a fixed GUID that, when constructed, hands its own SqlQueryCommand list and
 * the table name GPT to the shared API/ACI column migration helper.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI078GPTAPIACI : SqlPatch
    {
        public override Guid ID => new Guid("{16CB5965-0F22-4792-9138-FBEAB6AFCD08}");


        public override string Description =>
            "Service Potential Index Upgrade 078 - GPT migrate API/ACI";

        public NormaliseSPI078GPTAPIACI()
        {
            IgnoreError = false;

            PatchHelperOneShot.MigrateAPIACItoNewColumns(SqlQueryCommand, "GPT");
        }
    }
}
