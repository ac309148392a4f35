/*
 * Queues drop-column commands for Irrigation and then Irrigation_archived. Each listed name is
 * turned into a command by PatchHelper.DropColumn_Command, and the result is appended to the
 * inherited SqlQueryCommand collection.
 */
using System;
using MyData.Components.Patch;
using System.Collections.Generic;
namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches { 
	class RemoveHealthColumns038_Irrigation : SqlPatch
	{
		public override Guid ID
		{
			get { return new Guid("bba7f69b-ceca-4d50-93ec-ca5c294605fb"); }
		}
	
		public override string Description { get { return "Remove Health Columns from Irrigation"; } }
	
		public RemoveHealthColumns038_Irrigation()
		{
			this.IgnoreError = false;
	
			try
			{
				// There are twelve names here, including the above and under pairs, so twenty-four
				// commands are queued. The list order sets the command order within each table.
				var columns = new List<string>()
				{"OCIHealthRange","APIRange","ACIRange","ORIRange","aboveHealthRange","underHealthRange","OCIHealthFactor","APIFactor","ACIFactor","ORIFactor","aboveHealthFactor","underHealthFactor"};
	
				columns.ForEach(column =>
				{
					SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Irrigation", column));
				});

				// The second pass follows the first, so Irrigation_archived commands all come
				// after the Irrigation ones.
				columns.ForEach(column =>
				{
					SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Irrigation_archived", column));
				});
			}
			catch (Exception ex)
			{
				// The exception is logged and construction continues to completion.
				Logger.Error(ex);
			}
		}
	}
}
