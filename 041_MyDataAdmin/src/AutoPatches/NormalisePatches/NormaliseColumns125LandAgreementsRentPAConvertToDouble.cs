/*
 * Queues PatchHelperOneShot.MigrateColumnToDouble commands for LandAgreements.rentPA on
 * SqlQueryCommand from the constructor, under a fixed Guid ID.
 */
using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
	class NormaliseColumns125LandAgreementsRentPAConvertToDouble : SqlPatch
	{
		public override Guid ID
		{
			get 
			{
				return new Guid ("{241DA58E-5E96-462F-80F8-7318603E20B5}");				
			}
		}

		public override string Description
		{
			get 
			{
				return "Normalise Columns 125 - Land agreements: update REnt PA data type";				
			}
		}

		public NormaliseColumns125LandAgreementsRentPAConvertToDouble ()
		{
			IgnoreError = false;
			// Mirrors the BuildingAgreements rentPA call, including the trailing true; only the
			// table differs.
			PatchHelperOneShot.MigrateColumnToDouble (SqlQueryCommand, "LandAgreements", "rentPA", true);
		}
	}
}
