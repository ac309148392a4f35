/*
 * Adds two PatchHelper.UpdateColumnValue_Command results for nodeLength and dimensionsQuantity of
 * WaterManholes.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
	internal class NormaliseColumns144WaterManholesDimensions : SqlPatch
	{
		#region Overrides of SqlPatch
		public override Guid ID { get { return new Guid("{4058D63F-8A66-490B-BF20-06F36BC0D8B3}"); } }
		public override string Description { get { return "Normalise Columns 144 - Water Manholes Dimensions"; } }

		public NormaliseColumns144WaterManholesDimensions()
			: base()
		{
			IgnoreError = false;

			// The same arguments for the live and _archived tables keep both in step; the flags
			// are true, false, as in the Park Passive Areas patch.
			SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterManholes", "nodeLength", "dimensionsQuantity", true, false));
			SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterManholes_archived", "nodeLength", "dimensionsQuantity", true, false));

		}
		#endregion
	}
}
