/*
 * Patch that, when constructed, queues PatchHelperOneShot.MigrateColumnToDate commands for column
 * dateWithdrawn of LandAgreements on the inherited SqlQueryCommand collection.
 */
using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
	class NormaliseColumns124LandAgreementsDateWithdrawnConvertToDate : SqlPatch
	{
		public override Guid ID
		{
			get 
			{
				return new Guid ("{2EB41D30-4FCD-4597-8B3E-D7429162F33D}");				
			}
		}

		public override string Description
		{
			get 
			{
				return "Normalise Columns 124 - Land agreements: update date withdrawn data type";				
			}
		}

		public NormaliseColumns124LandAgreementsDateWithdrawnConvertToDate ()
		{
			IgnoreError = false;
			// Same call as the BuildingAgreements date patch, with only the table name changed.
			PatchHelperOneShot.MigrateColumnToDate (SqlQueryCommand, "LandAgreements", "dateWithdrawn", true);
		}
	}
}
