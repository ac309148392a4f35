/*
 * Queues drop-column commands for Land and Land_archived. Each listed name is passed to
 * PatchHelper.DropColumn_Command, and the returned command is appended to the inherited
 * SqlQueryCommand collection.
 */
using System;
using System.Collections.Generic;

using MyData.Components.Patch;
namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches { 
	class RemoveHealthColumns044_Land : SqlPatch
	{
		public override Guid ID
		{
			get { return new Guid("4e369c10-e9a1-4a0c-ae5e-2e84986183a9"); }
		}
	
		public override string Description { get { return "Remove Health Columns from Land"; } }
	
		public RemoveHealthColumns044_Land()
		{
			this.IgnoreError = false;
	
			try
			{
				// Ten names, including the fence pair rather than a main pair, give twenty
				// commands: ten for Land, then ten for Land_archived.
				var columns = new List<string>()
				{"OCIHealthRange","fenceHealthRange","APIRange","ACIRange","ORIRange","OCIHealthFactor","fenceHealthFactor","APIFactor","ACIFactor","ORIFactor"};
	
				columns.ForEach(column =>
				{
					SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Land", column));
				});

				// The second loop reuses the same list, keeping both tables' dropped columns
				// identical.
				columns.ForEach(column =>
				{
					SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Land_archived", column));
				});
			}
			catch (Exception ex)
			{
				// An exception is logged and not rethrown.
				Logger.Error(ex);
			}
		}
	}
}
