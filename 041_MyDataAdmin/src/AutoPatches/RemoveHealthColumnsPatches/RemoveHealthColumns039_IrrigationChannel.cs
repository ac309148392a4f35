/*
 * Builds drop-column commands for IrrigationChannel and IrrigationChannel_archived. One name list
 * is run through PatchHelper.DropColumn_Command once per table, and each result is appended to the
 * inherited SqlQueryCommand collection.
 */
using System;
using System.Collections.Generic;

using MyData.Components.Patch;
namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches { 
	class RemoveHealthColumns039_IrrigationChannel : SqlPatch
	{
		public override Guid ID
		{
			get { return new Guid("4134b60d-a620-42a2-86fc-50efcd763ac7"); }
		}
	
		public override string Description { get { return "Remove Health Columns from IrrigationChannel"; } }
	
		public RemoveHealthColumns039_IrrigationChannel()
		{
			this.IgnoreError = false;
	
			try
			{
				// Eighteen names are listed: nine range columns followed by nine matching factor
				// columns. Applied to both tables, they give thirty-six queued commands.
				var columns = new List<string>()
				{"OCIHealthRange","leftHealthRange","rightHealthRange","channelBedHealthRange","leftFenceHealthRange","rightFenceHealthRange","APIRange","ACIRange","ORIRange","OCIHealthFactor","leftHealthFactor","rightHealthFactor","channelBedHealthFactor","leftFenceHealthFactor","rightFenceHealthFactor","APIFactor","ACIFactor","ORIFactor"};
	
				columns.ForEach(column =>
				{
					SqlQueryCommand.Add(PatchHelper.DropColumn_Command("IrrigationChannel", column));
				});

				// Because this loop runs second, the archived-table commands occupy positions 19
				// to 36 in the queue this patch adds.
				columns.ForEach(column =>
				{
					SqlQueryCommand.Add(PatchHelper.DropColumn_Command("IrrigationChannel_archived", column));
				});
			}
			catch (Exception ex)
			{
				// A throw in the try is logged and not rethrown, so earlier commands stay queued.
				Logger.Error(ex);
			}
		}
	}
}
