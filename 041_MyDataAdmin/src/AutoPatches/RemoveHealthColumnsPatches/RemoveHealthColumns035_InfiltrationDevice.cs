/*
 * Queues drop-column commands for InfiltrationDevice, then for InfiltrationDevice_archived, by
 * running one name list through PatchHelper.DropColumn_Command twice. Each result is added to the
 * inherited SqlQueryCommand collection during construction.
 */
using System;
using System.Collections.Generic;

using MyData.Components.Patch;
namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches { 
	class RemoveHealthColumns035_InfiltrationDevice : SqlPatch
	{
		public override Guid ID
		{
			get { return new Guid("0ac7a6d5-2eea-4711-9d97-b99160ea788b"); }
		}
	
		public override string Description { get { return "Remove Health Columns from InfiltrationDevice"; } }
	
		public RemoveHealthColumns035_InfiltrationDevice()
		{
			this.IgnoreError = false;
	
			try
			{
				// Ten names are listed, with the main pair placed after the index columns. Queue
				// order follows list order, and the list is applied twice, giving twenty commands.
				var columns = new List<string>()
				{"OCIHealthRange","APIRange","ACIRange","ORIRange","mainHealthRange","OCIHealthFactor","APIFactor","ACIFactor","ORIFactor","mainHealthFactor"};
	
				columns.ForEach(column =>
				{
					SqlQueryCommand.Add(PatchHelper.DropColumn_Command("InfiltrationDevice", column));
				});

				columns.ForEach(column =>
				{
					SqlQueryCommand.Add(PatchHelper.DropColumn_Command("InfiltrationDevice_archived", column));
				});
			}
			catch (Exception ex)
			{
				// The exception is logged and the object is still constructed with whatever
				// commands were queued before the throw.
				Logger.Error(ex);
			}
		}
	}
}
