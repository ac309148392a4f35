/*
 * Queues commands in its constructor that move values from constBy to constructedBy in
 * SewerManholes, SewerServices and WaterMetersAndService, and in each one's _archived copy. For
 * each live table it then maps the constByMDCB combo items to constructedByMDCB. The three groups
 * follow the same pattern as the acquiredFrom patch, with each table's commands kept together in
 * list order.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    class NormaliseColumns002_constructedBy : SqlPatch
    {
        /// <summary>
        /// The GUID literal is the patch's fixed identity; a new value would make it report as a
        /// different patch.
        /// </summary>
        public override System.Guid ID
        {
            get { return new System.Guid("811202e2-cfaf-4e45-9914-ad7879fedb62"); }
        }

        public override String Description
        {
            get { return "Normalise Columns 2 - constructedBy"; }
        }

        public NormaliseColumns002_constructedBy()
        {
            // Set false explicitly rather than relying on the base class value.
            IgnoreError = false;

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SewerManholes", "constBy", "constructedBy", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SewerManholes_archived", "constBy", "constructedBy", true));
            SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom("constByMDCB", "SewerManholes", "constructedByMDCB", "SewerManholes"));

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SewerServices", "constBy", "constructedBy", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SewerServices_archived", "constBy", "constructedBy", true));
            SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom("constByMDCB", "SewerServices", "constructedByMDCB", "SewerServices"));

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterMetersAndService", "constBy", "constructedBy", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterMetersAndService_archived", "constBy", "constructedBy", true));
            SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom("constByMDCB", "WaterMetersAndService", "constructedByMDCB", "WaterMetersAndService"));
        }
    }
}
