/*
 * Queues the Signs support-component patch for both tables. supportPattern is copied into
 * miscPattern, and miscSPI is migrated with miscPattern and supportCond. Archived miscUnit comes
 * from numOfSupports, and the support fields move to the misc prefix. It targets the same Signs
 * table as the sign patch but uses the misc columns.
 */
#region

using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

#endregion

namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI044SignsSupportSPI : SqlPatch
    {
        public NormaliseSPI044SignsSupportSPI()
        {
            IgnoreError = false;
            //====================================================
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Signs", "supportPattern", "miscPattern", true,
                                                                      false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Signs_archived", "supportPattern", "miscPattern",
                                                                      true, false));

            // It comes after both supportPattern copies, since it reads miscPattern. A single call
            // covers both tables here because both use supportCond.
            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "Signs", "miscSPI", "miscPattern",
                                                            "supportCond");

            // Archived miscUnit is taken from the support count, numOfSupports.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Signs_archived", "numOfSupports", "miscUnit", true,
                                                                      false));
            // The support prefix is passed with misc, mirroring sign and main in the sign patch.
            PatchHelperOneShot.MigrateSupportingValuationFieldsToNewPrefix(SqlQueryCommand, "Signs", "support",
                                                                           "misc");
            //====================================================
        }

        public override Guid ID
        {
            get { return new Guid("{6304DCB1-523C-4205-8FAA-4D89C9BF06E0}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 044 - Signs:Support SPI"; }
        }
    }
}
