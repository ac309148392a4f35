/*
 * Moves the LandfillCells valuation data into fields prefixed with land, on the live and archive
 * tables. The constructor queues, in order: a fill of dimensionsQuantity; a copy of
 * dimensionsQuantity into landUnit on the archive table; copies of Value and valuationDate into
 * their land fields; and finally the move of the supporting valuation fields from no prefix to
 * land.
 */
using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// Normalise the land fields
    /// </summary>
    internal class NormaliseSPI189LandfillCellsSPI : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("{787D72C6-2CBD-453B-A688-4A18A66DF5CA}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 189 - Landfill Cells SPI"; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NormaliseSPI189LandfillCellsSPI"/> class.
        /// </summary>
        public NormaliseSPI189LandfillCellsSPI()
        {
            IgnoreError = false;

            // The source argument here is the text 1 rather than a column name, and both trailing
            // flags are true, unlike the two-column copies below.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("LandfillCells", "1", "dimensionsQuantity", true, true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("LandfillCells_archived", "1", "dimensionsQuantity", true, true));

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("LandfillCells_archived", "dimensionsQuantity", "landUnit"));

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("LandfillCells", "Value", "landURR"));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("LandfillCells_archived", "Value", "landURR"));
            // Only the archive table also receives Value in landRV and landWDV; the live table
            // gets landURR alone.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("LandfillCells_archived", "Value", "landRV"));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("LandfillCells_archived", "Value", "landWDV"));

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("LandfillCells", "valuationDate", "landValDate"));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("LandfillCells_archived", "valuationDate", "landValDate"));

            PatchHelperOneShot.MigrateSupportingValuationFieldsToNewPrefix(SqlQueryCommand, "LandfillCells", "", "land");
        }
    }
}
