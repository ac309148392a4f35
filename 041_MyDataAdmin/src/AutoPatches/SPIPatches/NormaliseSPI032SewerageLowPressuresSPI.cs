/*
 * Queues the SewerageLowPressure patch for the live and _archived tables. Pattern goes into
 * pipePattern and the SPI migrates on pipeSPI. pipeLength and dimensionsQuantity then trade
 * values. Archived pipeUnit is filled from the swapped dimensionsQuantity, supporting fields move
 * to the pipe prefix, and archived pipeUnitType is set to the literal Metre.
 */
#region

using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

#endregion

namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI032SewerageLowPressuresSPI : SqlPatch
    {
        public NormaliseSPI032SewerageLowPressuresSPI()
        {
            IgnoreError = false;
            //====================================================
            var sqlQueryCommand = SqlQueryCommand;
            // The Pattern copies for the live and archived tables must precede the migration,
            // which is given pipePattern.
            sqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SewerageLowPressure", "Pattern", "pipePattern",
                                                                      true, false));
            sqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SewerageLowPressure_archived", "Pattern",
                                                                      "pipePattern", true, false));
            // Here the target columns are pipeSPI and pipePattern rather than main ones, matching
            // the pipe prefix used further down.
            PatchHelperOneShot.MigrateSPItoDoubleBothTables(sqlQueryCommand, "SewerageLowPressure", "pipeSPI",
                                                            "pipePattern", "totalCondition");
            // Both SET assignments read the values the row had before the update, so the columns
            // swap. For example, pipeLength 120 and dimensionsQuantity 3 become 3 and 120.
            sqlQueryCommand.Add(@"UPDATE SewerageLowPressure SET
                                            pipeLength = dimensionsQuantity
                                            ,dimensionsQuantity = pipeLength");
            sqlQueryCommand.Add(@"UPDATE SewerageLowPressure_archived SET
                                            pipeLength = dimensionsQuantity
                                            ,dimensionsQuantity = pipeLength");
            // This runs after both swaps, so archived pipeUnit receives what was pipeLength before
            // this patch, such as 120 in the example above.
            sqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SewerageLowPressure_archived",
                                                                      "dimensionsQuantity", "pipeUnit", true, false));
            // The pipe prefix matches the pipeSPI and pipePattern columns filled earlier in this
            // constructor.
            PatchHelperOneShot.MigrateSupportingValuationFieldsToNewPrefix(sqlQueryCommand, "SewerageLowPressure", "",
                                                                           "pipe");
            // The final true marks the second argument as a literal instead of a column name, just
            // as with the literal 1 in other patches.
            sqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SewerageLowPressure_archived", "''Metre''",
                                                                      "pipeUnitType", true, true));
            //====================================================
        }

        public override Guid ID
        {
            get { return new Guid("{BBD54DE0-DD89-4454-B572-67FF92B61F20}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 032 - Sewerage Low Pressure SPI"; }
        }
    }
}
