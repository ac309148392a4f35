/*
 * Queues drop-column commands for the HousingOtherStructures table and its _archived counterpart.
 * The constructor builds them by passing each name to PatchHelper.DropColumn_Command and adding
 * the result to the inherited SqlQueryCommand collection.
 */
using System;
using MyData.Components.Patch;
using System.Collections.Generic;
namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches { 
	class RemoveHealthColumns031_HousingOtherStructures : SqlPatch
	{
		public override Guid ID
		{
			get { return new Guid("7eb7255b-898d-4ad0-af61-6aac895571f1"); }
		}
	
		public override string Description { get { return "Remove Health Columns from HousingOtherStructures"; } }
	
		public RemoveHealthColumns031_HousingOtherStructures()
		{
			this.IgnoreError = false;
	
			try
			{
				// One list drives both loops, so the ten names yield twenty commands. For example,
				// OCIHealthRange produces one command for HousingOtherStructures and one for
				// HousingOtherStructures_archived.
				var columns = new List<string>()
				{"OCIHealthRange","mainHealthRange","APIRange","ACIRange","ORIRange","OCIHealthFactor","mainHealthFactor","APIFactor","ACIFactor","ORIFactor"};
	
				columns.ForEach(column =>
				{
					SqlQueryCommand.Add(PatchHelper.DropColumn_Command("HousingOtherStructures", column));
				});

				// This loop runs after the first one, so every live-table command comes before
				// every archived-table command.
				columns.ForEach(column =>
				{
					SqlQueryCommand.Add(PatchHelper.DropColumn_Command("HousingOtherStructures_archived", column));
				});
			}
			catch (Exception ex)
			{
				// If any call in the try block throws, the exception goes to Logger.Error and the
				// constructor still returns. Commands added before the throw stay queued.
				Logger.Error(ex);
			}
		}
	}
}
