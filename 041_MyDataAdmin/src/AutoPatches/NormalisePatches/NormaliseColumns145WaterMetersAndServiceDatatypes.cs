/*
 * Passes SqlQueryCommand to PatchHelperOneShot.MigrateColumnToDouble for lastReading on
 * WaterMetersAndService and on its _archived copy.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
	internal class NormaliseColumns145WaterMetersAndServiceDatatypes : SqlPatch
	{
		#region Overrides of SqlPatch
		public override Guid ID { get { return new Guid("{EEDB3686-8923-464E-99A4-3173D44819CE}"); } }
		public override string Description { get { return "Normalise Columns 145 - Water Meters and Service Data types"; } }

		public NormaliseColumns145WaterMetersAndServiceDatatypes()
			: base()
		{
			IgnoreError = false;
			
			// Both calls pass false as the last argument, whereas the Bridge Lvl2 Inspection patch
			// passes true to the same helper.
			PatchHelperOneShot.MigrateColumnToDouble(SqlQueryCommand, "WaterMetersAndService", "lastReading", false);
			PatchHelperOneShot.MigrateColumnToDouble(SqlQueryCommand, "WaterMetersAndService_archived", "lastReading", false);
		}
		#endregion
	}
}
