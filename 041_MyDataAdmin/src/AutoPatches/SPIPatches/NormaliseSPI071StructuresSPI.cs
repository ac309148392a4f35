/*
 * Queues the SPI normalisation for Structures and Structures_archived. Pattern goes into
 * mainPattern, and mainSPI is converted with mainPattern and totalCondition. The archived table
 * gets mainUnit from dimensionsQuantity. Supporting valuation fields then move to the "main"
 * prefix.
 */
using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    class NormaliseSPI071StructuresSPI : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid(@"{8E0CF9DC-0D7D-4229-8A57-F1828B90A8AE}"); }
        }

        public override string Description
        {
            get { return @"Service Potential Index Upgrade 071 - Structures SPI"; }
        }

        public NormaliseSPI071StructuresSPI()
        {
            IgnoreError = false;

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Structures", @"Pattern", "mainPattern", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Structures_archived", @"Pattern", "mainPattern", true, false));

            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "Structures", @"mainSPI", "mainPattern", "totalCondition");
            // Only the archived table gets mainUnit from dimensionsQuantity.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Structures_archived", @"dimensionsQuantity", "mainUnit", true, false));

            PatchHelperOneShot.MigrateSupportingValuationFieldsToNewPrefix(SqlQueryCommand, "Structures", "", "main");
        }
    }
}
