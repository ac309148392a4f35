/*
 * Copies heritageBuilding into heritage for the functional-space and infrastructure building
 * tables and their archives, then calls InsertMissingComboItems for each live form's heritageMDCB
 * list, queuing everything in SqlQueryCommand.
 */
using System;

namespace MyData.Admin.AutoPatches.NormalisePatches
{

	internal class NormaliseColumns026_heritageBuilding : MyData.Components.Patch.SqlPatch
	{
		public override Guid ID => new Guid("{25806D61-E6DB-470B-96B1-200E7D34B3D9}");

		public override string Description => "Normalise Columns 26 - heritageBuilding";

		public NormaliseColumns026_heritageBuilding()
		{
			// Set to true, unlike the Drains patches, which set IgnoreError to false.
			IgnoreError = true;

			// BF
			SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsFunctionalSpaces", "heritageBuilding", "heritage", true, false));
			SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsFunctionalSpaces_archived", "heritageBuilding", "heritage", true, false));
			// Only the live form name is passed, so the archived table gets the column copy but no
			// combo call.
			PatchHelper.InsertMissingComboItems(SqlQueryCommand, "BuildingsFunctionalSpaces", "heritageMDCB", "*", "heritage");


			// BI
			SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure", "heritageBuilding", "heritage", true, false));
			SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure_archived", "heritageBuilding", "heritage", true, false));
			PatchHelper.InsertMissingComboItems(SqlQueryCommand, "BuildingsInfrastructure", "heritageMDCB", "*", "heritage");
		}
	}
}
