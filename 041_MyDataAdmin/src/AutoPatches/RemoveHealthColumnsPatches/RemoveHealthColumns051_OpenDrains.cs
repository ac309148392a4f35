/*
 * Builds drop-column commands for OpenDrains and OpenDrains_archived. Each listed name passes
 * through PatchHelper.DropColumn_Command, and the result is appended to the inherited
 * SqlQueryCommand collection in two ordered passes.
 */
using System;
using System.Collections.Generic;

using MyData.Components.Patch;
namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches { 
	class RemoveHealthColumns051_OpenDrains : SqlPatch
	{
		public override Guid ID
		{
			get { return new Guid("2b737157-c61b-4abc-b452-46a7b02fed14"); }
		}
	
		public override string Description { get { return "Remove Health Columns from OpenDrains"; } }
	
		public RemoveHealthColumns051_OpenDrains()
		{
			this.IgnoreError = false;
	
			try
			{
				// Ten names times two tables give twenty commands, in list order within each
				// table.
				var columns = new List<string>()
				{"OCIHealthRange","mainHealthRange","APIRange","ACIRange","ORIRange","OCIHealthFactor","mainHealthFactor","APIFactor","ACIFactor","ORIFactor"};
	
				columns.ForEach(column =>
				{
					SqlQueryCommand.Add(PatchHelper.DropColumn_Command("OpenDrains", column));
				});

				// Reuses the list after the first loop, so OpenDrains_archived loses the same
				// columns, queued after OpenDrains.
				columns.ForEach(column =>
				{
					SqlQueryCommand.Add(PatchHelper.DropColumn_Command("OpenDrains_archived", column));
				});
			}
			catch (Exception ex)
			{
				// Failures are logged and swallowed, and the constructor still returns.
				Logger.Error(ex);
			}
		}
	}
}
