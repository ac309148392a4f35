/*
 * Folds older free-text columns into addInfo for several asset tables and their archives, then
 * moves OpenSpaceFurniture materialType into material and renames its combo list. For
 * SewerPlantAndEquipment and WaterPlantAndEquipment the appended column is testResult; for GPT,
 * InfiltrationDevice, OpenSpaceFurniture, Riverbanks, StreetFurniture and StreetLighting it is
 * description. For GPT, InfiltrationDevice and Riverbanks an AddColumnCommand creating description
 * as varchar 254 is queued before the merge that reads it.
 */
using System;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
	internal class NormaliseColumns027_addInf_description : MyData.Components.Patch.SqlPatch
	{
		public override Guid ID => new Guid("{A7FB4F32-16DB-4E54-8942-FD4EE3363711}");
		public override string Description => "Normalise Columns 27 - addInfo/description/testResult";
		public NormaliseColumns027_addInf_description()
		{
			IgnoreError = true;

			// SPEW testResult, addInfo -> addInfo
			SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SewerPlantAndEquipment", "LTRIM(RTRIM(ISNULL([addInfo],'''') + '' '' + ISNULL([testResult],'''')))", "addInfo", true, true));
			SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SewerPlantAndEquipment_archived", "LTRIM(RTRIM(ISNULL([addInfo],'''') + '' '' + ISNULL([testResult],'''')))", "addInfo", true, true));
			SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterPlantAndEquipment", "LTRIM(RTRIM(ISNULL([addInfo],'''') + '' '' + ISNULL([testResult],'''')))", "addInfo", true, true));
			SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterPlantAndEquipment_archived", "LTRIM(RTRIM(ISNULL([addInfo],'''') + '' '' + ISNULL([testResult],'''')))", "addInfo", true, true));

			// description -> addInfo: GPT, ID, OSF, RB, SF, SL
			SqlQueryCommand.Add(PatchHelper.AddColumnCommand("GPT", "description", "varchar", 254, true));
			SqlQueryCommand.Add(PatchHelper.AddColumnCommand("GPT_archived", "description", "varchar", 254, true));
			SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("GPT", "LTRIM(RTRIM(ISNULL([addInfo],'''') + '' '' + ISNULL([description],'''')))", "addInfo", true, true));
			SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("GPT_archived", "LTRIM(RTRIM(ISNULL([addInfo],'''') + '' '' + ISNULL([description],'''')))", "addInfo", true, true));
			SqlQueryCommand.Add(PatchHelper.AddColumnCommand("InfiltrationDevice", "description", "varchar", 254, true));
			SqlQueryCommand.Add(PatchHelper.AddColumnCommand("InfiltrationDevice_archived", "description", "varchar", 254, true));
			SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("InfiltrationDevice", "LTRIM(RTRIM(ISNULL([addInfo],'''') + '' '' + ISNULL([description],'''')))", "addInfo", true, true));
			SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("InfiltrationDevice_archived", "LTRIM(RTRIM(ISNULL([addInfo],'''') + '' '' + ISNULL([description],'''')))", "addInfo", true, true));
			// No AddColumnCommand precedes the merges for OpenSpaceFurniture, StreetFurniture and
			// StreetLighting, so these expect description to exist already.
			SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("OpenSpaceFurniture", "LTRIM(RTRIM(ISNULL([addInfo],'''') + '' '' + ISNULL([description],'''')))", "addInfo", true, true));
			SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("OpenSpaceFurniture_archived", "LTRIM(RTRIM(ISNULL([addInfo],'''') + '' '' + ISNULL([description],'''')))", "addInfo", true, true));
			SqlQueryCommand.Add(PatchHelper.AddColumnCommand("Riverbanks", "description", "varchar", 254, true));
			SqlQueryCommand.Add(PatchHelper.AddColumnCommand("Riverbanks_archived", "description", "varchar", 254, true));
			SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Riverbanks", "LTRIM(RTRIM(ISNULL([addInfo],'''') + '' '' + ISNULL([description],'''')))", "addInfo", true, true));
			SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Riverbanks_archived", "LTRIM(RTRIM(ISNULL([addInfo],'''') + '' '' + ISNULL([description],'''')))", "addInfo", true, true));
			SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("StreetFurniture", "LTRIM(RTRIM(ISNULL([addInfo],'''') + '' '' + ISNULL([description],'''')))", "addInfo", true, true));
			SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("StreetFurniture_archived", "LTRIM(RTRIM(ISNULL([addInfo],'''') + '' '' + ISNULL([description],'''')))", "addInfo", true, true));
			SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("StreetLighting", "LTRIM(RTRIM(ISNULL([addInfo],'''') + '' '' + ISNULL([description],'''')))", "addInfo", true, true));
			SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("StreetLighting_archived", "LTRIM(RTRIM(ISNULL([addInfo],'''') + '' '' + ISNULL([description],'''')))", "addInfo", true, true));


			// materialType -> material : OSF
			SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("OpenSpaceFurniture", "materialType", "material", true, false));
			SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("OpenSpaceFurniture_archived", "materialType", "material", true, false));

			// Update_MDCB_Combo_boxItemFrom is given materialTypeMDCB and materialMDCB, each
			// paired with OpenSpaceFurniture, matching the column copy above; NormaliseColumns025
			// does the same kind of rename for Drains with an inline ComboBoxItems UPDATE.
			SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom("materialTypeMDCB", "OpenSpaceFurniture", "materialMDCB", "OpenSpaceFurniture"));
		}
	}
}
