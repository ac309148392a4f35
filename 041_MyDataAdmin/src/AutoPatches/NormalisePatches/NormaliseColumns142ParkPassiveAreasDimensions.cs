/*
 * Adds two PatchHelper.UpdateColumnValue_Command results that act on noGardenBed and
 * dimensionsQuantity of ParkPassiveAreas.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
	internal class NormaliseColumns142ParkPassiveAreasDimensions : SqlPatch
	{
		#region Overrides of SqlPatch
		public override Guid ID { get { return new Guid("{A00BB654-00C5-49F5-88FB-2CCB1BAB333B}"); } }
		public override string Description { get { return "Normalise Columns 142 - Park Passive Areas Dimensions"; } }

		public NormaliseColumns142ParkPassiveAreasDimensions()
			: base()
		{
			IgnoreError = false;

			// The live and _archived tables get identical arguments so both change alike; the
			// flags true, false match those in the Water Manholes patch.
			SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("ParkPassiveAreas", "noGardenBed", "dimensionsQuantity", true, false));
			SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("ParkPassiveAreas_archived", "noGardenBed", "dimensionsQuantity", true, false));
		}
		#endregion
	}
}
