/*
 * Moves the Plant and Equipment valuation fields on BuildingsPlantAndEquipment to names prefixed
 * with main. The constructor copies Pattern into mainPattern on both tables and hands mainSPI,
 * mainPattern and totalCondition to MigrateSPItoDoubleBothTables. It then copies
 * dimensionsQuantity into mainUnit on the archive table only and moves the supporting fields from
 * no prefix to the main prefix, all appended in that order.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// Normalise the Plant and Equipment fields
    /// </summary>
    internal class NormaliseSPI187BuildingsPlantAndEquipmentSPI : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("{6E030015-9C9E-4226-8759-711FE60B437E}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 187 - Buildings Plant And Equipment SPI"; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NormaliseSPI187BuildingsPlantAndEquipmentSPI"/> class.
        /// </summary>
        public NormaliseSPI187BuildingsPlantAndEquipmentSPI()
        {
            IgnoreError = false;


            //copy Pattern to main Pattern - to be migrated to SPI
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsPlantAndEquipment", "Pattern", "mainPattern", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsPlantAndEquipment_archived", "Pattern", "mainPattern", true, false));
            // mainPattern is filled by the two copies above before this call, since they come
            // earlier in SqlQueryCommand.
            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "BuildingsPlantAndEquipment", "mainSPI", "mainPattern", "totalCondition");
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsPlantAndEquipment_archived", "dimensionsQuantity", "mainUnit"));

            PatchHelperOneShot.MigrateSupportingValuationFieldsToNewPrefix(SqlQueryCommand, "BuildingsPlantAndEquipment", "", "main");
        }
    }
}
