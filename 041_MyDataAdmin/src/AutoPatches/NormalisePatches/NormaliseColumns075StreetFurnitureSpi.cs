/*
 * Builds a StreetFurniture patch in two parts. The first pairs totalCondition with mainSPI, makes
 * an archived-only Unit call and inserts combo items for both condition columns. The second pairs
 * materialType with material on both tables and inserts combo items for material.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    internal class NormaliseColumns075StreetFurnitureSpi : SqlPatch
    {
        public override Guid ID
        {
            // Returns the same ID every time, because the Guid is parsed from one constant.
            get { return new Guid("{A6D5165C-7894-4A51-AAA8-AE484D8AB857}"); }
        }

        public override string Description
        {
            get { return "Normalise Columns 75 - Street Furniture: SPI Values"; }
        }

        public NormaliseColumns075StreetFurnitureSpi()
        {
            IgnoreError = false;
            // A plain call, with no Raw column or scaling step, issued for the live and then the
            // archived table.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("StreetFurniture", "totalCondition", "mainSPI", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("StreetFurniture_archived", "totalCondition", "mainSPI", true));
            // Only StreetFurniture_archived gets the dimensionsQuantity-to-Unit call.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("StreetFurniture_archived", "dimensionsQuantity", "Unit", true));

            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "StreetFurniture", "mainSPIMDCB", "*", "mainSPI");
            // The combo-item steps for the two condition columns come before the material commands
            // below.
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "StreetFurniture", "totalConditionMDCB", "*", "totalCondition");

            // The material pairing is a separate step from the SPI work and is done for both
            // tables.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("StreetFurniture", "materialType", "material", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("StreetFurniture_archived", "materialType", "material", true));
            // Added after both material calls, with the live table name and materialMDCB passed.
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "StreetFurniture", "materialMDCB", "*", "material");
        }
    }
}
