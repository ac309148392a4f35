/*
 * Builds drop-column commands for the ICT table and its ICT_archived counterpart in the
 * constructor. The commands are appended to SqlQueryCommand in two passes: live table first,
 * archived table second.
 */
using System;
using System.Collections.Generic;

using MyData.Components.Patch;
namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches { 
	class RemoveHealthColumns034_ICT : SqlPatch
	{
		public override Guid ID
		{
			get { return new Guid("c764d152-268e-4cf3-9aa5-617b9d9a0e7d"); }
		}
	
		public override string Description { get { return "Remove Health Columns from ICT"; } }
	
		public RemoveHealthColumns034_ICT()
		{
			this.IgnoreError = false;
	
			try
			{
				// Twelve names, including the misc pair absent from some sibling patches, produce
				// twenty-four commands in total.
				var columns = new List<string>()
				{"OCIHealthRange","mainHealthRange","miscHealthRange","APIRange","ACIRange","ORIRange","OCIHealthFactor","mainHealthFactor","miscHealthFactor","APIFactor","ACIFactor","ORIFactor"};
	
				columns.ForEach(column =>
				{
					SqlQueryCommand.Add(PatchHelper.DropColumn_Command("ICT", column));
				});

				// Running after the first loop keeps each archived-table command behind all ICT
				// commands.
				columns.ForEach(column =>
				{
					SqlQueryCommand.Add(PatchHelper.DropColumn_Command("ICT_archived", column));
				});
			}
			catch (Exception ex)
			{
				// A throw inside the try is logged here and not rethrown.
				Logger.Error(ex);
			}
		}
	}
}
