/*
 * Queues the Riverbanks main SPI migration in a fixed order. First come the Pattern/mainPattern
 * updates for the live and archived tables. Next is the SPI migration naming mainSPI, mainPattern
 * and totalCondition, then an archived-only quantity/mainUnit update. Last is a call to
 * PatchHelperOneShot.MigrateSupportingValuationFieldsToNewPrefix with the new prefix "main".
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// Set the main SPI values for the Riverbanks asset
    /// </summary>
    class NormaliseSPI197RiverbanksmainSPI : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("{DA36D621-6BD9-47C1-84B1-F802E02CF6D1}");
            }
        }

        public override string Description
        {
            get
            {
                return "Service Potential Index Upgrade 197 - Riverbanks: migrate main SPI Service Potential Index";
            }
        }

        public NormaliseSPI197RiverbanksmainSPI()
        {
            // Move Riverbanks.Pattern -> Riverbanks.mainPattern

            IgnoreError = false;
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Riverbanks", "Pattern", "mainPattern", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Riverbanks_archived", "Pattern", "mainPattern", true, false));
            // This must come after the two Pattern updates, because it names mainPattern, the
            // column that those updates move Pattern into.
            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "Riverbanks", "mainSPI", "mainPattern", "totalCondition");
            // As with the playground patches, only the archived table gets the unit update.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Riverbanks_archived", "quantity", "mainUnit", true, false));
            PatchHelperOneShot.MigrateSupportingValuationFieldsToNewPrefix(SqlQueryCommand, "Riverbanks", "", "main");
        }
    }
}
