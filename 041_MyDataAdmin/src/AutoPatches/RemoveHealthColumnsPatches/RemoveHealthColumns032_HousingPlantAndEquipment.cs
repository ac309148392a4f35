/*
 * Builds drop-column commands for HousingPlantAndEquipment and HousingPlantAndEquipment_archived
 * inside the constructor. Each result of PatchHelper.DropColumn_Command is appended to the
 * inherited SqlQueryCommand collection, so the queue is complete once construction ends.
 */
using System;
using System.Collections.Generic;

using MyData.Components.Patch;
namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches { 
	class RemoveHealthColumns032_HousingPlantAndEquipment : SqlPatch
	{
		public override Guid ID
		{
			// Each read builds a new Guid from the same fixed string, so the value never changes
			// between reads.
			get { return new Guid("88f0a209-1c13-4b97-bc01-016186ba7c00"); }
		}
	
		public override string Description { get { return "Remove Health Columns from HousingPlantAndEquipment"; } }
	
		public RemoveHealthColumns032_HousingPlantAndEquipment()
		{
			this.IgnoreError = false;
	
			try
			{
				// The ten names are used for both tables, giving twenty queued commands.
				var columns = new List<string>()
				{"OCIHealthRange","mainHealthRange","APIRange","ACIRange","ORIRange","OCIHealthFactor","mainHealthFactor","APIFactor","ACIFactor","ORIFactor"};
	
				columns.ForEach(column =>
				{
					SqlQueryCommand.Add(PatchHelper.DropColumn_Command("HousingPlantAndEquipment", column));
				});

				columns.ForEach(column =>
				{
					SqlQueryCommand.Add(PatchHelper.DropColumn_Command("HousingPlantAndEquipment_archived", column));
				});
			}
			catch (Exception ex)
			{
				// The exception is caught and logged rather than rethrown, so a partly filled
				// SqlQueryCommand can remain.
				Logger.Error(ex);
			}
		}
	}
}
