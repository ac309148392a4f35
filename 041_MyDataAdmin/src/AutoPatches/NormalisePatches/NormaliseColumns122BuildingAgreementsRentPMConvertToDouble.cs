/*
 * Queues, at construction, PatchHelperOneShot.MigrateColumnToDouble commands for
 * BuildingAgreements.rentPM on the inherited SqlQueryCommand collection, under a fixed Guid ID.
 */
using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
	class NormaliseColumns122BuildingAgreementsRentPMConvertToDouble : SqlPatch
	{
		public override Guid ID
		{
			get 
			{
				return new Guid ("{4B01C490-00BF-4048-B34A-DC939766D148}");				
			}
		}

		public override string Description
		{
			get 
			{
				return "Normalise Columns 122 - Building agreements: update Rent PM data type";				
			}
		}

		public NormaliseColumns122BuildingAgreementsRentPMConvertToDouble ()
		{
			// Set before the helper call, as in every patch of this group.
			IgnoreError = false;
			PatchHelperOneShot.MigrateColumnToDouble (SqlQueryCommand, "BuildingAgreements", "rentPM", true);
		}
	}
}
