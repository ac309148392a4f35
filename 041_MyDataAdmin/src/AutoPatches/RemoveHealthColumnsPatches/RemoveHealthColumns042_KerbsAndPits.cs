/*
 * Queues drop-column commands for KerbsAndPits and KerbsAndPits_archived. One name list passes
 * through PatchHelper.DropColumn_Command twice, and the results are appended to the inherited
 * SqlQueryCommand collection.
 */
using System;
using System.Collections.Generic;

using MyData.Components.Patch;
namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches { 
	class RemoveHealthColumns042_KerbsAndPits : SqlPatch
	{
		public override Guid ID
		{
			get { return new Guid("9a7dfb70-201e-43c3-a089-eb88f9e2ebc2"); }
		}
	
		public override string Description { get { return "Remove Health Columns from KerbsAndPits"; } }
	
		public RemoveHealthColumns042_KerbsAndPits()
		{
			this.IgnoreError = false;
	
			try
			{
				// Twelve names are listed. Unlike most sibling lists, there is no ORI pair here.
				// Both tables get the same twelve, giving twenty-four commands.
				var columns = new List<string>()
				{"OCIHealthRange","leftHealthRange","rightHealthRange","traffIslandHealthRange","APIRange","ACIRange","OCIHealthFactor","leftHealthFactor","rightHealthFactor","traffIslandHealthFactor","APIFactor","ACIFactor"};
	
				columns.ForEach(column =>
				{
					SqlQueryCommand.Add(PatchHelper.DropColumn_Command("KerbsAndPits", column));
				});

				// The archived-table commands are queued only after every KerbsAndPits command.
				columns.ForEach(column =>
				{
					SqlQueryCommand.Add(PatchHelper.DropColumn_Command("KerbsAndPits_archived", column));
				});
			}
			catch (Exception ex)
			{
				// The exception is logged and not rethrown, so commands added before the failure
				// remain.
				Logger.Error(ex);
			}
		}
	}
}
