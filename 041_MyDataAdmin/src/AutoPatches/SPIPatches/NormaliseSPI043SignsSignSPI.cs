/*
 * Queues the Signs sign-component patch. signPattern is copied to mainPattern in both tables, and
 * live signCondRaw is scaled via signCond and signCond_temp. mainSPI is migrated separately per
 * table against different condition columns. Archived mainUnit comes from numOfSigns, and the sign
 * fields move to the main prefix.
 */
#region

using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

#endregion

namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI043SignsSignSPI : SqlPatch
    {
        //Signs:Sign SPI
        public NormaliseSPI043SignsSignSPI()
        {
            IgnoreError = false;
            //====================================================
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Signs", "signPattern", "mainPattern", true,
                                                                      false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Signs_archived", "signPattern", "mainPattern", true,
                                                                      false));
            // Only the live Signs table goes through this scaling call. The archived table keeps
            // using signCond unchanged.
            PatchHelper.UpdateAndScaleColumnValue_Command(SqlQueryCommand, "Signs", "signCondRaw", "signCond",
                                                          "signCond_temp", true);
            // The live migration reads signCond_temp, which is named in the scaling call above, so
            // this call must follow it.
            PatchHelperOneShot.MigrateSPItoDouble(SqlQueryCommand, "Signs", "mainSPI", "mainPattern", "signCond_temp");
            // Two MigrateSPItoDouble calls are used here instead of MigrateSPItoDoubleBothTables,
            // because the condition column differs between the live table (signCond_temp) and the
            // archived table (signCond).
            PatchHelperOneShot.MigrateSPItoDouble(SqlQueryCommand, "Signs_archived", "mainSPI", "mainPattern",
                                                  "signCond");
            // Archived mainUnit takes the sign count from numOfSigns.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Signs_archived", "numOfSigns", "mainUnit", true,
                                                                      false));
            // The sign prefix is passed with main, unlike the patches that pass an empty string.
            PatchHelperOneShot.MigrateSupportingValuationFieldsToNewPrefix(SqlQueryCommand, "Signs", "sign", "main");
            //====================================================
        }

        public override Guid ID
        {
            get { return new Guid("{5630798A-B2F1-4A3D-9B9F-EF07BE4C21B0}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 043 - Signs:Sign SPI"; }
        }
    }
}
