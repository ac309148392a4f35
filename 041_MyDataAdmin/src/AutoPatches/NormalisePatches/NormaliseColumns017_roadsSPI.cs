/*
 * Queues SQL that moves the four Sealed Roads condition-index fields (pavement, pavement subbase,
 * surface, formation) onto SPI-named columns. For SealedRoads and then SealedRoads_archived, each
 * index/SPI column pair goes to PatchHelper.UpdateColumnValue_Command, and each matching Raw
 * column goes to PatchHelper.AlterDataTypeCommand. The combo box steps that follow name only the
 * SealedRoads form. Four collections are moved from ConditionIndexMDCB names to SPIMDCB names,
 * then InsertMissingComboItems runs for each new collection.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    class NormaliseColumns017_roadsSPI : SqlPatch
    {
        public override Guid ID
        {
            get { return new System.Guid("5850FF11-EADB-4353-B412-485BEA76ADD5"); }
        }

        public override string Description
        {
            get { return "Normalise Columns 17 - Roads SPI"; }
        }

        public NormaliseColumns017_roadsSPI()
        {
            this.IgnoreError = false;

            //normalise database columns
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads", "pavementConditionIndex", "pavementSPI", true, false));            
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads", "pavementSubbaseConditionIndex", "pavementSubbaseSPI", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads", "surfaceConditionIndex", "surfaceSPI", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads", "formationConditionIndex", "formationSPI", true, false));
            // The type changes use the same four column stems with a Raw suffix. Each call passes
            // varchar, a length of 254 and true, and its result is added to the list as one
            // command.
            this.SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SealedRoads", "pavementConditionIndexRaw", "varchar", 254, true));
            this.SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SealedRoads", "pavementSubbaseConditionIndexRaw", "varchar", 254, true));
            this.SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SealedRoads", "surfaceConditionIndexRaw", "varchar", 254, true));
            this.SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SealedRoads", "formationConditionIndexRaw", "varchar", 254, true));

            // The archived table gets the same eight steps in the same order, so a column added
            // above needs a matching line here.
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads_Archived", "pavementConditionIndex", "pavementSPI", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads_Archived", "pavementSubbaseConditionIndex", "pavementSubbaseSPI", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads_Archived", "surfaceConditionIndex", "surfaceSPI", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads_Archived", "formationConditionIndex", "formationSPI", true, false));
            this.SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SealedRoads_Archived", "pavementConditionIndexRaw", "varchar", 254, true));
            this.SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SealedRoads_Archived", "pavementSubbaseConditionIndexRaw", "varchar", 254, true));
            this.SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SealedRoads_Archived", "surfaceConditionIndexRaw", "varchar", 254, true));
            this.SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SealedRoads_Archived", "formationConditionIndexRaw", "varchar", 254, true));

            //normalise combobox item
            this.SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom("pavementConditionIndexMDCB", "SealedRoads", "pavementSPIMDCB", "SealedRoads"));
            // Each call takes the old collection name and its form, then the new collection name
            // and its form. The form is SealedRoads on both sides, so the items stay on the same
            // form.
            this.SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom("pavementSubbaseConditionIndexMDCB", "SealedRoads", "pavementSubbaseSPIMDCB", "SealedRoads"));
            this.SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom("surfaceConditionIndexMDCB", "SealedRoads", "surfaceSPIMDCB", "SealedRoads"));
            this.SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom("formationConditionIndexMDCB", "SealedRoads", "formationSPIMDCB", "SealedRoads"));


            //ensure if pavement is missing items those items are added
            PatchHelper.InsertMissingComboItems(this.SqlQueryCommand, "SealedRoads", "pavementSPIMDCB", "*","pavementSPI");
            // This helper is handed SqlQueryCommand itself instead of returning a command to Add,
            // so anything it contributes lands in the list after the combo box steps above. It
            // gets the form, one of the new SPIMDCB collections, "*" and the SPI column that
            // collection belongs to.
            PatchHelper.InsertMissingComboItems(this.SqlQueryCommand, "SealedRoads", "pavementSubbaseSPIMDCB", "*", "pavementSubbaseSPI");
            PatchHelper.InsertMissingComboItems(this.SqlQueryCommand, "SealedRoads", "surfaceSPIMDCB", "*", "surfaceSPI");
            PatchHelper.InsertMissingComboItems(this.SqlQueryCommand, "SealedRoads", "formationSPIMDCB", "*", "formationSPI");
            
        }

    }
}
