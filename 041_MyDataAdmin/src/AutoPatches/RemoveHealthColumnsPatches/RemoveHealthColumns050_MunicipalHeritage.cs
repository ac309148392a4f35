/*
 * Queues drop-column commands for MunicipalHeritage and MunicipalHeritage_archived. Each listed
 * name is converted by PatchHelper.DropColumn_Command and added to the inherited SqlQueryCommand
 * collection, live table first.
 */
using System;
using System.Collections.Generic;

using MyData.Components.Patch;
namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches { 
	class RemoveHealthColumns050_MunicipalHeritage : SqlPatch
	{
		public override Guid ID
		{
			get { return new Guid("c9909b41-16e1-4f11-8f21-49dd29f92268"); }
		}
	
		public override string Description { get { return "Remove Health Columns from MunicipalHeritage"; } }
	
		public RemoveHealthColumns050_MunicipalHeritage()
		{
			this.IgnoreError = false;
	
			try
			{
				// The ten names are applied to both tables, giving twenty commands. For example,
				// ORIFactor is dropped from each table.
				var columns = new List<string>()
				{"OCIHealthRange","mainHealthRange","APIRange","ACIRange","ORIRange","OCIHealthFactor","mainHealthFactor","APIFactor","ACIFactor","ORIFactor"};
	
				columns.ForEach(column =>
				{
					SqlQueryCommand.Add(PatchHelper.DropColumn_Command("MunicipalHeritage", column));
				});

				// This loop follows the first, so archived-table commands come after all
				// live-table commands.
				columns.ForEach(column =>
				{
					SqlQueryCommand.Add(PatchHelper.DropColumn_Command("MunicipalHeritage_archived", column));
				});
			}
			catch (Exception ex)
			{
				// The exception is logged and not rethrown, so earlier commands stay queued.
				Logger.Error(ex);
			}
		}
	}
}
