/*
 * Queues one patch for SewerServices and its archive. Pattern is copied to mainPattern in both
 * tables, and mainSPI is migrated with mainPattern and totalCondition. dimensionsQuantity is then
 * set to 1 in both tables and archived mainUnit to 1. Finally, the service-prefixed supporting
 * fields move to the main prefix.
 */
#region

using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

#endregion

namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI050SewerServicesSPI : SqlPatch
    {
        public NormaliseSPI050SewerServicesSPI()
        {
            IgnoreError = false;
            //====================================================
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SewerServices", "Pattern", "mainPattern", true,
                                                                      false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SewerServices_archived", "Pattern", "mainPattern",
                                                                      true, false));

            // This is queued after both Pattern copies because it reads mainPattern.
            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "SewerServices", "mainSPI", "mainPattern",
                                                            "totalCondition");

            // The literal 1 overwrites dimensionsQuantity. The trailing true marks 1 as a value,
            // not a column.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SewerServices", "1", "dimensionsQuantity", true,
                                                                      true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SewerServices_archived", "1",
                                                                      "dimensionsQuantity", true, true));
            // Archived mainUnit is set straight to 1 rather than copied from dimensionsQuantity,
            // although both end up as 1.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SewerServices_archived", "1", "mainUnit", true,
                                                                      true));

            // This passes service as the second prefix, where most patches here pass an empty
            // string.
            PatchHelperOneShot.MigrateSupportingValuationFieldsToNewPrefix(SqlQueryCommand, "SewerServices",
                                                                           "service", "main");
            //====================================================
        }

        public override Guid ID
        {
            get { return new Guid("{1ABA5A14-6F42-4FE3-85FE-7BAB54FD3420}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 050 - Sewer Services SPI"; }
        }
    }
}
