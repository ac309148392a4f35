/*
 * Queues SQL commands that move Drains and Drains_archived data from older columns into the newer
 * dimension, fair-value, material and SPI columns, then points the Drains combo lists at the new
 * names. Every step is built in the constructor and appended to SqlQueryCommand in order, mostly
 * through PatchHelper.UpdateColumnValue_Command with a table, a source column and a target column.
 * The archived table gets the same copies as the live table, plus the SPI copies that
 * NormaliseColumns024 makes for live Drains only.
 */
using System;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
	internal class NormaliseColumns025_Drains : MyData.Components.Patch.SqlPatch
	{
		public override Guid ID => new Guid("{C0BFFC2C-BF76-4C3A-BA06-75C9C7AF1F30}");
		public override string Description => "Normalise Columns 25 - Drains";
		public NormaliseColumns025_Drains()
		{
			IgnoreError = false;

			//pipeLength -> dimensionsLength
			//diameter -> dimensionsDiameter
			//width -> dimensionsWidth
			//height -> dimensionsHeight


			//FairValueHierarchy -> outletFairValueHierarchy
			//FairValueHierarchy -> pipeFairValueHierarchy


			//FairValue -> outletFairValue
			//FairValue -> pipeFairValue
			SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Drains", "pipeLength", "dimensionsLength", true, false));
			SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Drains", "diameter", "dimensionsDiameter", true, false));
			SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Drains", "width", "dimensionsWidth", true, false));
			SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Drains", "height", "dimensionsHeight", true, false));
			// FairValueHierarchy is the source of two commands, one per target, so after both run
			// pipeFairValueHierarchy and outletFairValueHierarchy hold the same value in each row;
			// the FairValue pair below works the same way.
			SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Drains", "FairValueHierarchy", "pipeFairValueHierarchy", true, false));
			SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Drains", "FairValueHierarchy", "outletFairValueHierarchy", true, false));
			SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Drains", "FairValue", "pipeFairValue", true, false));
			SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Drains", "FairValue", "outletFairValue", true, false));
			SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Drains", "materialType", "material", true, false));
			// The nine copies above are repeated verbatim for Drains_archived, so a column mapping
			// changed for one table needs the same change here.
			SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Drains_archived", "pipeLength", "dimensionsLength", true, false));
			SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Drains_archived", "diameter", "dimensionsDiameter", true, false));
			SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Drains_archived", "width", "dimensionsWidth", true, false));
			SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Drains_archived", "height", "dimensionsHeight", true, false));
			SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Drains_archived", "FairValueHierarchy", "pipeFairValueHierarchy", true, false));
			SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Drains_archived", "FairValueHierarchy", "outletFairValueHierarchy", true, false));
			SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Drains_archived", "FairValue", "pipeFairValue", true, false));
			SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Drains_archived", "FairValue", "outletFairValue", true, false));
			SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Drains_archived", "materialType", "material", true, false));

			//mopup missed archived outlet spi strings
			SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Drains_archived", "totalCondition", "pipeSPI", true, false));
			// Copied unscaled with UpdateColumnValue_Command, unlike live Drains, where
			// NormaliseColumns024 sends outlet through UpdateAndScaleColumnValue_Command into
			// outletSPI.
			SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Drains_archived", "outlet", "outletSPI", true, false));
			// rename the combo collection : materialTypeMDCB  -> materialMDCB
			SqlQueryCommand.Add("UPDATE ComboBoxItems SET collectionName = 'materialMDCB' WHERE parentFormName = 'Drains' AND collectionName ='materialTypeMDCB'");
			// InsertMissingComboItems is handed SqlQueryCommand itself, where
			// UpdateColumnValue_Command's result is added by hand; both calls come after the
			// copies into pipeSPI and outletSPI and name only the live Drains form.
			PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Drains", "pipeSPIMDCB", "*", "pipeSPI");
			PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Drains", "outletSPIMDCB", "*", "outletSPI");

		}
	}
}
