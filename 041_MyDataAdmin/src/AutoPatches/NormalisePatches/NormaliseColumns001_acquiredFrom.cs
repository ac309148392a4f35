/*
 * Builds, in its constructor, an ordered list of commands for four asset tables. For each table
 * and its _archived copy it queues a column-value command from acquiredBy to acquiredFrom. It then
 * queues one combo-item command, from acquiredByMDCB to acquiredFromMDCB, for the live table only.
 * The list is held in SqlQueryCommand, inherited from SqlPatch, and nothing here runs the
 * commands.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    class NormaliseColumns001_acquiredFrom : SqlPatch
    {
        /// <summary>
        /// The GUID is built from a fixed literal on each read, so every instance reports the same
        /// ID.
        /// </summary>
        public override System.Guid ID
        {
            get { return new System.Guid("ba9de6bd-4e05-4c72-ac2c-e626df9ed597"); }
        }

        public override String Description
        {
            get { return "Normalise Columns 1 - acquiredFrom"; }
        }

        public NormaliseColumns001_acquiredFrom()
        {
            // Set explicitly to false rather than left at whatever SqlPatch starts with.
            IgnoreError = false;

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Footpaths", "acquiredBy", "acquiredFrom", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Footpaths_archived", "acquiredBy", "acquiredFrom", true));
            // Only the live table gets a combo-item command; the _archived table has none.
            SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom("acquiredByMDCB", "Footpaths", "acquiredFromMDCB", "Footpaths"));

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("GPT", "acquiredBy", "acquiredFrom", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("GPT_archived", "acquiredBy", "acquiredFrom", true));
            SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom("acquiredByMDCB", "GPT", "acquiredFromMDCB", "GPT"));

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("InfiltrationDevice", "acquiredBy", "acquiredFrom", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("InfiltrationDevice_archived", "acquiredBy", "acquiredFrom", true));
            SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom("acquiredByMDCB", "InfiltrationDevice", "acquiredFromMDCB", "InfiltrationDevice"));

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Pathways", "acquiredBy", "acquiredFrom", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Pathways_archived", "acquiredBy", "acquiredFrom", true));
            SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom("acquiredByMDCB", "Pathways", "acquiredFromMDCB", "Pathways"));
        }
    }
}
