/*
 * Queues one patch for SewerTreatFacility and SewerTreatFacility_archived. Pattern is copied to
 * mainPattern in both tables, and mainSPI is migrated using mainPattern and totalCondition.
 * Archived mainUnit is set from dimensionsQuantity, and the supporting fields take the main
 * prefix.
 */
#region

using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

#endregion

namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI048SewerTreatFacilitySPI : SqlPatch
    {
        public NormaliseSPI048SewerTreatFacilitySPI()
        {
            IgnoreError = false;
            //====================================================
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SewerTreatFacility", "Pattern", "mainPattern",
                                                                      true, false));
            // The archived table gets the same Pattern copy, so the migration finds mainPattern in
            // both tables.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SewerTreatFacility_archived", "Pattern",
                                                                      "mainPattern", true, false));

            // This must follow both Pattern copies because it is given mainPattern.
            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "SewerTreatFacility", "mainSPI",
                                                            "mainPattern", "totalCondition");

            // mainUnit is filled on archived rows only, from dimensionsQuantity.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SewerTreatFacility_archived",
                                                                      "dimensionsQuantity", "mainUnit", true, false));
            // An empty string is passed as the second prefix, with main as the third.
            PatchHelperOneShot.MigrateSupportingValuationFieldsToNewPrefix(SqlQueryCommand,
                                                                           "SewerTreatFacility", "", "main");
            //====================================================
        }

        public override Guid ID
        {
            get { return new Guid("{8CE2F5C1-09B5-4046-A7F8-2A0911FC9673}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 046 - Sewer Treat Facility SPI"; }
        }
    }
}
