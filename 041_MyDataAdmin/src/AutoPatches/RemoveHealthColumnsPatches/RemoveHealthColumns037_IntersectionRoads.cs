/*
 * Builds drop-column commands for IntersectionRoads and its _archived counterpart. It passes each
 * listed name to PatchHelper.DropColumn_Command and adds the results to SqlQueryCommand in two
 * ordered passes.
 */
using System;
using MyData.Components.Patch;
using System.Collections.Generic;
namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches { 
	class RemoveHealthColumns037_IntersectionRoads : SqlPatch
	{
		public override Guid ID
		{
			get { return new Guid("168ed40c-1134-4c61-9f26-90dc8844e631"); }
		}
	
		public override string Description { get { return "Remove Health Columns from IntersectionRoads"; } }
	
		public RemoveHealthColumns037_IntersectionRoads()
		{
			this.IgnoreError = false;
	
			try
			{
				// Fourteen names, including apron and infill pairs, give twenty-eight commands
				// across the two tables. The first command queued is the one for OCIHealthRange on
				// IntersectionRoads.
				var columns = new List<string>()
				{"OCIHealthRange","mainHealthRange","apronHealthRange","infillHealthRange","APIRange","ACIRange","ORIRange","OCIHealthFactor","mainHealthFactor","apronHealthFactor","infillHealthFactor","APIFactor","ACIFactor","ORIFactor"};
	
				columns.ForEach(column =>
				{
					SqlQueryCommand.Add(PatchHelper.DropColumn_Command("IntersectionRoads", column));
				});

				// Reuses the same list, so the archived table loses exactly the columns dropped
				// from the live table.
				columns.ForEach(column =>
				{
					SqlQueryCommand.Add(PatchHelper.DropColumn_Command("IntersectionRoads_archived", column));
				});
			}
			catch (Exception ex)
			{
				// A failure is logged and swallowed, and commands already added remain queued.
				Logger.Error(ex);
			}
		}
	}
}
