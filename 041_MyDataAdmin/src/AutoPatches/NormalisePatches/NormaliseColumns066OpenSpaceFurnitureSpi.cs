/*
 * Queues OpenSpaceFurniture SPI commands. totalCondition is paired with mainSPI on the live and
 * archive tables, and dimensionsQuantity with Unit on the archive alone. The combo step for
 * mainSPI comes last.
 */
using System;
using MyData.Components.Patch;


namespace MyData.Admin.AutoPatches.NormalisePatches
{
    class NormaliseColumns066OpenSpaceFurnitureSpi : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("{A5DB9B2D-1EB8-4978-B539-08E55D47512E}");
            }
        }

        public override string Description
        {
            get
            {
                return "Normalise Columns 66 - OpenSpaceFurniture: SPI Values";
            }
        }

        public NormaliseColumns066OpenSpaceFurnitureSpi()
        {
            IgnoreError = false;


            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("OpenSpaceFurniture", "totalCondition", "mainSPI", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("OpenSpaceFurniture_archived", "totalCondition", "mainSPI", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("OpenSpaceFurniture_archived", "dimensionsQuantity", "Unit", true));
            // Archived values are not passed to the combo step. Only OpenSpaceFurniture is read,
            // with '*' as parent form.
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "OpenSpaceFurniture", "mainSPIMDCB", "*", "mainSPI");
        }
    }
}
