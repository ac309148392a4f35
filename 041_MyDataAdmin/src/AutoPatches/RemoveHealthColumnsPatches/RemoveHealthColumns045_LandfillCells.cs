/*
 * Builds drop-column commands for LandfillCells and LandfillCells_archived. The constructor passes
 * each name through PatchHelper.DropColumn_Command and adds every result to SqlQueryCommand, in
 * two ordered passes.
 */
using System;
using System.Collections.Generic;

using MyData.Components.Patch;
namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches { 
	class RemoveHealthColumns045_LandfillCells : SqlPatch
	{
		public override Guid ID
		{
			get { return new Guid("431576eb-b17f-43fa-890f-5014487a86e3"); }
		}
	
		public override string Description { get { return "Remove Health Columns from LandfillCells"; } }
	
		public RemoveHealthColumns045_LandfillCells()
		{
			this.IgnoreError = false;
	
			try
			{
				// Ten names, with the fence pair, are applied to both tables, giving twenty
				// commands. For example, fenceHealthRange yields one command per table.
				var columns = new List<string>()
				{"OCIHealthRange","fenceHealthRange","APIRange","ACIRange","ORIRange","OCIHealthFactor","fenceHealthFactor","APIFactor","ACIFactor","ORIFactor"};
	
				columns.ForEach(column =>
				{
					SqlQueryCommand.Add(PatchHelper.DropColumn_Command("LandfillCells", column));
				});

				// This loop runs second, so archived-table commands follow all live-table ones.
				columns.ForEach(column =>
				{
					SqlQueryCommand.Add(PatchHelper.DropColumn_Command("LandfillCells_archived", column));
				});
			}
			catch (Exception ex)
			{
				// A throw is logged and swallowed, and commands already added remain queued.
				Logger.Error(ex);
			}
		}
	}
}
