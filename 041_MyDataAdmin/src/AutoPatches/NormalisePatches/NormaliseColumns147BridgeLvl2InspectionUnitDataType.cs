/*
 * Passes SqlQueryCommand to PatchHelperOneShot.MigrateColumnToDouble for the unit column of
 * BridgeLvl2Inspection.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
	internal class NormaliseColumns147BridgeLvl2InspectionUnitDataType : SqlPatch
	{
		#region Overrides of SqlPatch
		public override Guid ID { get { return new Guid("{9FE39DCE-8AEC-4E4E-BB05-C2187CDFC414}"); } }
		public override string Description { get { return "Normalise Columns 147 - Bridge Lvl2 Inspection Data types"; } }

		public NormaliseColumns147BridgeLvl2InspectionUnitDataType()
			: base()
		{
			IgnoreError = false;
			
			// Only the live table is migrated, with true as the last argument, unlike the false
			// used for lastReading in the Water Meters patch.
			PatchHelperOneShot.MigrateColumnToDouble(SqlQueryCommand, "BridgeLvl2Inspection", "unit", true);
		}
		#endregion
	}
}
