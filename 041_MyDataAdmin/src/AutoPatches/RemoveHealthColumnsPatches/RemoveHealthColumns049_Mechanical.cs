/*
 * Builds drop-column commands for Mechanical and Mechanical_archived in the constructor. It passes
 * each name to PatchHelper.DropColumn_Command and appends the results to SqlQueryCommand.
 */
using System;
using System.Collections.Generic;

using MyData.Components.Patch;
namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches { 
	class RemoveHealthColumns049_Mechanical : SqlPatch
	{
		public override Guid ID
		{
			get { return new Guid("8d8b19cd-bbe6-415f-ab48-a869d04995aa"); }
		}
	
		public override string Description { get { return "Remove Health Columns from Mechanical"; } }
	
		public RemoveHealthColumns049_Mechanical()
		{
			this.IgnoreError = false;
	
			try
			{
				// Ten names, with the main pair last in each half, yield twenty commands across
				// the two tables.
				var columns = new List<string>()
				{"OCIHealthRange","APIRange","ACIRange","ORIRange","mainHealthRange","OCIHealthFactor","APIFactor","ACIFactor","ORIFactor","mainHealthFactor"};
	
				columns.ForEach(column =>
				{
					SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Mechanical", column));
				});

				// Running after the first loop puts all Mechanical_archived commands behind the
				// Mechanical ones.
				columns.ForEach(column =>
				{
					SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Mechanical_archived", column));
				});
			}
			catch (Exception ex)
			{
				// A throw is logged here, and construction completes with whatever was queued
				// before it.
				Logger.Error(ex);
			}
		}
	}
}
