/*
 * Builds drop-column commands for Lagoon and Lagoon_archived in the constructor. Each listed name
 * goes through PatchHelper.DropColumn_Command, and the result is appended to SqlQueryCommand.
 */
using System;
using System.Collections.Generic;

using MyData.Components.Patch;
namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches { 
	class RemoveHealthColumns043_Lagoon : SqlPatch
	{
		public override Guid ID
		{
			get { return new Guid("30323191-dccd-4fc8-bf73-b0e71a235251"); }
		}
	
		public override string Description { get { return "Remove Health Columns from Lagoon"; } }
	
		public RemoveHealthColumns043_Lagoon()
		{
			this.IgnoreError = false;
	
			try
			{
				// Ten names times two tables give twenty queued commands, in list order for each
				// table.
				var columns = new List<string>()
				{"OCIHealthRange","mainHealthRange","APIRange","ACIRange","ORIRange","OCIHealthFactor","mainHealthFactor","APIFactor","ACIFactor","ORIFactor"};
	
				columns.ForEach(column =>
				{
					SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Lagoon", column));
				});

				// Placed after the first loop, so all Lagoon commands come before any
				// Lagoon_archived command.
				columns.ForEach(column =>
				{
					SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Lagoon_archived", column));
				});
			}
			catch (Exception ex)
			{
				// Failures are logged and swallowed, and construction completes.
				Logger.Error(ex);
			}
		}
	}
}
