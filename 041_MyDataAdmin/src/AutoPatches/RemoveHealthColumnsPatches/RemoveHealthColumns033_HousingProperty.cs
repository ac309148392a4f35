/*
 * Queues drop-column commands for HousingProperty and then for HousingProperty_archived. Each list
 * entry goes through PatchHelper.DropColumn_Command, and the result is added to the inherited
 * SqlQueryCommand collection.
 */
using System;
using System.Collections.Generic;

using MyData.Components.Patch;
namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches { 
	class RemoveHealthColumns033_HousingProperty : SqlPatch
	{
		public override Guid ID
		{
			get { return new Guid("0ffa8416-fa2f-4128-850c-a52fbf92d0b0"); }
		}
	
		public override string Description { get { return "Remove Health Columns from HousingProperty"; } }
	
		public RemoveHealthColumns033_HousingProperty()
		{
			this.IgnoreError = false;
	
			try
			{
				var columns = new List<string>()
				{""};
	
				columns.ForEach(column =>
				{
					SqlQueryCommand.Add(PatchHelper.DropColumn_Command("HousingProperty", column));
				});

				// This second pass reuses the same list, so the archived table gets one command
				// per entry after all live-table commands.
				columns.ForEach(column =>
				{
					SqlQueryCommand.Add(PatchHelper.DropColumn_Command("HousingProperty_archived", column));
				});
			}
			catch (Exception ex)
			{
				// The exception is logged and swallowed, and any commands added before it stay
				// queued.
				Logger.Error(ex);
			}
		}
	}
}
