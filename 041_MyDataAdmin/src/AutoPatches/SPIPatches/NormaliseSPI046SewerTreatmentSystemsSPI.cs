/*
 * Queues one patch for SewerTreatmentSystems and its _archived table. Pattern goes into
 * mainPattern in both tables, mainSPI is migrated with mainPattern and totalCondition, and
 * archived mainUnit is filled from dimensionsQuantity. The supporting valuation fields are then
 * moved to the main prefix.
 */
#region

using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

#endregion

namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI046SewerTreatmentSystemsSPI : SqlPatch
    {
        public NormaliseSPI046SewerTreatmentSystemsSPI()
        {
            IgnoreError = false;
            //====================================================
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SewerTreatmentSystems", "Pattern", "mainPattern",
                                                                      true, false));
            // This archived copy has to exist alongside the live one before the migration reads
            // mainPattern.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SewerTreatmentSystems_archived", "Pattern",
                                                                      "mainPattern", true, false));

            // The migration depends on mainPattern, which the two commands above fill, so it must
            // stay after them.
            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "SewerTreatmentSystems", "mainSPI",
                                                            "mainPattern", "totalCondition");

            // Only archived rows get mainUnit, copied from dimensionsQuantity.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SewerTreatmentSystems_archived",
                                                                      "dimensionsQuantity", "mainUnit", true, false));
            // The empty second argument goes with the main prefix, as in the other
            // single-component patches.
            PatchHelperOneShot.MigrateSupportingValuationFieldsToNewPrefix(SqlQueryCommand,
                                                                           "SewerTreatmentSystems", "", "main");
            //====================================================
        }

        public override Guid ID
        {
            get { return new Guid("{E308DB1A-022B-4CAC-A70F-569D3A80A5DB}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 046 - Sewer Treatment Systems SPI"; }
        }
    }
}
