/*
 * Queues the SewerageRising patch for the live and archived tables. It migrates pipeSPI with
 * pipePattern and totalCondition and fills archived pipeUnit from pipeLength. It then copies
 * FAClass to pipeFAClass and FASubclass to pipeFASubclass in both tables, each followed by an
 * InsertMissingComboItems call for that field. No Pattern copy precedes the migration here.
 */
#region

using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

#endregion

namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI056SewerageRisingSPI : SqlPatch
    {
        public NormaliseSPI056SewerageRisingSPI()
        {
            IgnoreError = false;
            //====================================================
            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "SewerageRising", "pipeSPI", "pipePattern",
                                                            "totalCondition");
            // Archived pipeUnit is copied from pipeLength.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SewerageRising_archived", "pipeLength", "pipeUnit",
                                                                      true, false));
            // The second argument is the source and the third is the target, so FAClass values are
            // carried into pipeFAClass.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SewerageRising", "FAClass", "pipeFAClass", true,
                                                                      false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SewerageRising_archived", "FAClass",
                                                                      "pipeFAClass", true, false));
            // This call is queued after both FAClass copies, naming FAClassMDCB with "*" and an
            // empty string for the same table. The FASubclass group below repeats the same order.
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "SewerageRising", "FAClassMDCB", "*", "");
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SewerageRising", "FASubclass", "pipeFASubclass",
                                                                      true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SewerageRising_archived", "FASubclass",
                                                                      "pipeFASubclass", true, false));
            // It runs after both FASubclass copies and mirrors the FAClassMDCB call above for
            // FASubclassMDCB.
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "SewerageRising", "FASubclassMDCB", "*", "");
            //====================================================
        }

        /// <summary>
        /// The Guid is parsed afresh from one fixed literal on every get, so all reads return an
        /// equal value.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("{E72985C9-5036-4195-B822-C8778ED90100}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 056 - Sewerage Rising SPI"; }
        }
    }
}
