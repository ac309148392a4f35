/*
 * Queues drop-column commands for Leveebanks and then Leveebanks_archived. Each listed name is
 * handed to PatchHelper.DropColumn_Command, and the result is appended to the inherited
 * SqlQueryCommand collection.
 */
using System;
using MyData.Components.Patch;
using System.Collections.Generic;
namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches { 
	class RemoveHealthColumns046_Leveebanks : SqlPatch
	{
		public override Guid ID
		{
			get { return new Guid("2f694709-deb9-492c-8f00-983e27a351e3"); }
		}
	
		public override string Description { get { return "Remove Health Columns from Leveebanks"; } }
	
		public RemoveHealthColumns046_Leveebanks()
		{
			this.IgnoreError = false;
	
			try
			{
				// Ten names, with the main pair listed after the index columns, produce twenty
				// commands. Within each table the commands follow this order.
				var columns = new List<string>()
				{"OCIHealthRange","APIRange","ACIRange","ORIRange","mainHealthRange","OCIHealthFactor","APIFactor","ACIFactor","ORIFactor","mainHealthFactor"};
	
				columns.ForEach(column =>
				{
					SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Leveebanks", column));
				});

				// Queued after all Leveebanks commands because this loop comes second.
				columns.ForEach(column =>
				{
					SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Leveebanks_archived", column));
				});
			}
			catch (Exception ex)
			{
				// The exception is logged and construction still finishes.
				Logger.Error(ex);
			}
		}
	}
}
