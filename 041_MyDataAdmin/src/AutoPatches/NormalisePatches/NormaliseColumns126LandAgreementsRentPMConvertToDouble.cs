/*
 * Patch whose constructor passes SqlQueryCommand to PatchHelperOneShot.MigrateColumnToDouble for
 * column rentPM of LandAgreements.
 */
using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
	class NormaliseColumns126LandAgreementsRentPMConvertToDouble : SqlPatch
	{
		public override Guid ID
		{
			get 
			{
				return new Guid ("{9B591500-93B7-40F5-B6EE-B476675580A4}");				
			}
		}

		public override string Description
		{
			get 
			{
				return "Normalise Columns 126 - Land agreements: update Rent PM data type";				
			}
		}

		public NormaliseColumns126LandAgreementsRentPMConvertToDouble ()
		{
			IgnoreError = false;
			// Same helper, flag and table as the LandAgreements rentPA and bond patches; only the
			// column changes.
			PatchHelperOneShot.MigrateColumnToDouble (SqlQueryCommand, "LandAgreements", "rentPM", true);
		}
	}
}
