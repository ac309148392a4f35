/*
 * Queues, in constructor order, one patch over SeweragePumps and SeweragePumps_archived. Pattern
 * is copied into mainPattern in both tables. The SPI migration then runs on mainSPI using
 * mainPattern and totalCondition. Archived rows take mainUnit from dimensionsQuantity, and the
 * supporting valuation fields move to the main prefix.
 */
#region

using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

#endregion

namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI028SeweragePumpssSPI : SqlPatch
    {
        public NormaliseSPI028SeweragePumpssSPI()
        {
            IgnoreError = false;
            //====================================================
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SeweragePumps", "Pattern", "mainPattern", true,
                                                                      false));
            // The archived copy needs its own command because each UpdateColumnValue_Command call
            // here names a single table.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SeweragePumps_archived", "Pattern", "mainPattern",
                                                                      true, false));

            // This is queued after both Pattern copies because it is given mainPattern, which
            // those two commands fill.
            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "SeweragePumps", "mainSPI", "mainPattern",
                                                            "totalCondition");

            // Only the archived table gets a mainUnit copy in this patch.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SeweragePumps_archived", "dimensionsQuantity",
                                                                      "mainUnit", true, false));
            // An empty string is passed here, where the Signs patches pass sign or support,
            // alongside the main prefix.
            PatchHelperOneShot.MigrateSupportingValuationFieldsToNewPrefix(SqlQueryCommand, "SeweragePumps", "",
                                                                           "main");
            //====================================================
        }

        public override Guid ID
        {
            get { return new Guid("{E533B2B8-8B3C-4DA0-B931-7E9273656EE7}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 028 - Sewerage Pumps SPI"; }
        }
    }
}
