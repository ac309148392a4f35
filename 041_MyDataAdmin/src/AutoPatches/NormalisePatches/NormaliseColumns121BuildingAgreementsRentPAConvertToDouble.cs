/*
 * Patch whose constructor queues, through PatchHelperOneShot.MigrateColumnToDouble, the commands
 * for column rentPA of BuildingAgreements on the inherited SqlQueryCommand collection.
 */
using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
	class NormaliseColumns121BuildingAgreementsRentPAConvertToDouble : SqlPatch
	{
		public override Guid ID
		{
			get 
			{
				return new Guid ("{BB7409EC-E9EE-4957-BADF-E55D51BB01A2}");				
			}
		}

		public override string Description
		{
			get 
			{
				return "Normalise Columns 121 - Building agreements: update Rent PA data type";				
			}
		}

		public NormaliseColumns121BuildingAgreementsRentPAConvertToDouble ()
		{
			IgnoreError = false;
			// Table and column are plain literals; the trailing true matches every other one-shot
			// migration call in this series.
			PatchHelperOneShot.MigrateColumnToDouble (SqlQueryCommand, "BuildingAgreements", "rentPA", true);
		}
	}
}
