/*
 * Queues drop-column commands for MarineStructures and its _archived counterpart. Each listed name
 * goes through PatchHelper.DropColumn_Command, and the result is appended to the inherited
 * SqlQueryCommand collection during construction.
 */
using System;
using MyData.Components.Patch;
using System.Collections.Generic;
namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches { 
	class RemoveHealthColumns048_MarineStructures : SqlPatch
	{
		public override Guid ID
		{
			get { return new Guid("0821c6b6-2772-4a30-90a4-78a50868dff7"); }
		}
	
		public override string Description { get { return "Remove Health Columns from MarineStructures"; } }
	
		public RemoveHealthColumns048_MarineStructures()
		{
			this.IgnoreError = false;
	
			try
			{
				// Twelve names, including structure and misc pairs after the index columns, give
				// twenty-four commands. The list order fixes the command order within each table.
				var columns = new List<string>()
				{"OCIHealthRange","APIRange","ACIRange","ORIRange","structureHealthRange","miscHealthRange","OCIHealthFactor","APIFactor","ACIFactor","ORIFactor","structureHealthFactor","miscHealthFactor"};
	
				columns.ForEach(column =>
				{
					SqlQueryCommand.Add(PatchHelper.DropColumn_Command("MarineStructures", column));
				});

				// The same list is reused for the archived table, and these commands are queued
				// after all live-table ones.
				columns.ForEach(column =>
				{
					SqlQueryCommand.Add(PatchHelper.DropColumn_Command("MarineStructures_archived", column));
				});
			}
			catch (Exception ex)
			{
				// The exception is logged and swallowed, and commands added before it are kept.
				Logger.Error(ex);
			}
		}
	}
}
