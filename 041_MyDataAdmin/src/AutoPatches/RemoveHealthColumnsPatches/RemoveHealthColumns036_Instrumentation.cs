/*
 * Queues drop-column commands for Instrumentation and Instrumentation_archived. The constructor
 * feeds each listed name to PatchHelper.DropColumn_Command and appends the result to the inherited
 * SqlQueryCommand collection.
 */
using System;
using MyData.Components.Patch;
using System.Collections.Generic;
namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches { 
	class RemoveHealthColumns036_Instrumentation : SqlPatch
	{
		public override Guid ID
		{
			get { return new Guid("85e36f79-35a0-436e-9fcd-79239311e9f1"); }
		}
	
		public override string Description { get { return "Remove Health Columns from Instrumentation"; } }
	
		public RemoveHealthColumns036_Instrumentation()
		{
			this.IgnoreError = false;
	
			try
			{
				// Twelve names go through both loops, so twenty-four commands are queued. For
				// example, miscHealthFactor yields one Instrumentation command and one
				// Instrumentation_archived command.
				var columns = new List<string>()
				{"OCIHealthRange","mainHealthRange","miscHealthRange","APIRange","ACIRange","ORIRange","OCIHealthFactor","mainHealthFactor","miscHealthFactor","APIFactor","ACIFactor","ORIFactor"};
	
				columns.ForEach(column =>
				{
					SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Instrumentation", column));
				});

				// All Instrumentation_archived commands follow all Instrumentation commands
				// because this loop runs second.
				columns.ForEach(column =>
				{
					SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Instrumentation_archived", column));
				});
			}
			catch (Exception ex)
			{
				// The exception is logged, not rethrown.
				Logger.Error(ex);
			}
		}
	}
}
