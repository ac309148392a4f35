/*
 * Builds drop-column commands for StreetLighting and StreetLighting_archived. One name list is
 * turned into commands by PatchHelper.DropColumn_Command, and they are appended to the inherited
 * SqlQueryCommand collection, live table first.
 */
using System;
using System.Collections.Generic;

using MyData.Components.Patch;
namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches { 
	class RemoveHealthColumns047_StreetLighting : SqlPatch
	{
		public override Guid ID
		{
			get { return new Guid("5ce3dead-949e-4da6-9e80-dbe6b9180743"); }
		}
	
		public override string Description { get { return "Remove Health Columns from StreetLighting"; } }
	
		public RemoveHealthColumns047_StreetLighting()
		{
			this.IgnoreError = false;
	
			try
			{
				// Twelve names, including main and misc pairs, give twenty-four commands. For
				// example, miscHealthRange is dropped from both StreetLighting and
				// StreetLighting_archived.
				var columns = new List<string>()
				{"OCIHealthRange","mainHealthRange","miscHealthRange","APIRange","ACIRange","ORIRange","OCIHealthFactor","mainHealthFactor","miscHealthFactor","APIFactor","ACIFactor","ORIFactor"};
	
				columns.ForEach(column =>
				{
					SqlQueryCommand.Add(PatchHelper.DropColumn_Command("StreetLighting", column));
				});

				// Runs second, so every archived-table command follows the StreetLighting
				// commands.
				columns.ForEach(column =>
				{
					SqlQueryCommand.Add(PatchHelper.DropColumn_Command("StreetLighting_archived", column));
				});
			}
			catch (Exception ex)
			{
				// A failure in the try is logged and not rethrown.
				Logger.Error(ex);
			}
		}
	}
}
