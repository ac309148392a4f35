/*
 * Builds drop-column commands for the Kerbs table and Kerbs_archived. Each listed name is
 * converted by PatchHelper.DropColumn_Command and added to SqlQueryCommand, with the live table
 * first.
 */
using System;
using MyData.Components.Patch;
using System.Collections.Generic;
namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches { 
	class RemoveHealthColumns041_Kerbs : SqlPatch
	{
		public override Guid ID
		{
			get { return new Guid("e15265a2-dc39-4b8d-8517-485c40cdc5df"); }
		}
	
		public override string Description { get { return "Remove Health Columns from Kerbs"; } }
	
		public RemoveHealthColumns041_Kerbs()
		{
			this.IgnoreError = false;
	
			try
			{
				// Ten names applied to two tables give twenty commands. For example,
				// mainHealthFactor is dropped from both Kerbs and Kerbs_archived.
				var columns = new List<string>()
				{"OCIHealthRange","mainHealthRange","APIRange","ACIRange","ORIRange","OCIHealthFactor","mainHealthFactor","APIFactor","ACIFactor","ORIFactor"};
	
				columns.ForEach(column =>
				{
					SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Kerbs", column));
				});

				columns.ForEach(column =>
				{
					SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Kerbs_archived", column));
				});
			}
			catch (Exception ex)
			{
				// Any exception from the try block is logged here, and the constructor still
				// finishes normally.
				Logger.Error(ex);
			}
		}
	}
}
