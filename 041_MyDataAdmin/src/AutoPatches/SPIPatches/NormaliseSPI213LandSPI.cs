/*
 * Fills Land and Land_archived columns from existing ones. It sets the dimension quantity to 1,
 * copies landValue into the derived value columns, and copies valuationDate into landValDate.
 */
using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    class NormaliseSPI213LandSPI : SqlPatch
    {
        #region IPatch Members

        public override Guid ID
        {
            get { return new Guid("{BF406DE8-E392-413A-91F6-5B934828A612}"); }
        }

        public override string Description
        {
            get {return "Service Potential Index Upgrade 213 - Landfill Cells SPI";}
        }

        public NormaliseSPI213LandSPI()
        {
            IgnoreError = false;

            // The quantity is set to the literal 1 on both tables, because sourceIsConstant marks this
            // value as a number rather than a column name.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Land", "1", "dimensionsQuantity", sourceIsConstant: true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Land_archived", "1", "dimensionsQuantity", sourceIsConstant: true));
            // This must follow the previous command: if the commands run in list order,
            // dimensionsQuantity already holds 1, so landUnit on the archive table becomes 1.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Land_archived", "dimensionsQuantity", "landUnit"));

            // landValue goes into landURR on both tables.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Land", "landValue", "landURR"));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Land_archived", "landValue", "landURR"));
            // Only the archive table also gets landValue copied into landRV and landWDV.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Land_archived", "landValue", "landRV"));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Land_archived", "landValue", "landWDV"));

            // valuationDate is copied to landValDate on both tables.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Land", "valuationDate", "landValDate"));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Land_archived", "valuationDate", "landValDate"));
        }

        #endregion
    }
}
