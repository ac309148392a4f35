/*
 * Queues drop-column commands for IrrigationRegulators and its _archived counterpart. The
 * constructor hands each listed name to PatchHelper.DropColumn_Command and appends every result to
 * the inherited SqlQueryCommand collection.
 */
using System;
using System.Collections.Generic;

using MyData.Components.Patch;
namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches { 
	class RemoveHealthColumns040_IrrigationRegulators : SqlPatch
	{
		public override Guid ID
		{
			get { return new Guid("dfa10145-c58f-4f13-8462-784b711e3f52"); }
		}
	
		public override string Description { get { return "Remove Health Columns from IrrigationRegulators"; } }
	
		public RemoveHealthColumns040_IrrigationRegulators()
		{
			this.IgnoreError = false;
	
			try
			{
				// Sixteen names are listed: eight range columns covering civil, mechanical,
				// electrical and misc parts plus the index ranges, then the eight matching
				// factors. Across two tables this yields thirty-two commands.
				var columns = new List<string>()
				{"OCIHealthRange","civilHealthRange","mechanicalHealthRange","electricalHealthRange","miscHealthRange","APIRange","ACIRange","ORIRange","OCIHealthFactor","civilHealthFactor","mechanicalHealthFactor","electricalHealthFactor","miscHealthFactor","APIFactor","ACIFactor","ORIFactor"};
	
				columns.ForEach(column =>
				{
					SqlQueryCommand.Add(PatchHelper.DropColumn_Command("IrrigationRegulators", column));
				});

				// Runs after the live-table loop, so the archived commands follow all
				// IrrigationRegulators commands.
				columns.ForEach(column =>
				{
					SqlQueryCommand.Add(PatchHelper.DropColumn_Command("IrrigationRegulators_archived", column));
				});
			}
			catch (Exception ex)
			{
				// The exception is logged and swallowed.
				Logger.Error(ex);
			}
		}
	}
}
