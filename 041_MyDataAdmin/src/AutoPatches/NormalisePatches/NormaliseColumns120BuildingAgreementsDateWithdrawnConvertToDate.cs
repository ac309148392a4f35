/*
 * Patch whose constructor passes the inherited SqlQueryCommand collection to
 * PatchHelperOneShot.MigrateColumnToDate for column dateWithdrawn of BuildingAgreements, so its
 * commands are queued at construction.
 */
using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
	class NormaliseColumns120BuildingAgreementsDateWithdrawnConvertToDate : SqlPatch
	{
		public override Guid ID
		{
			get 
			{
				// A new Guid is built from the same literal on every read, so the ID is stable.
				return new Guid ("{E3C2CF96-86F9-4AE6-8CEA-C7A742D0D4CF}");				
			}
		}

		public override string Description
		{
			get 
			{
				return "Normalise Columns 120 - Building agreements: update date withdrawn data type";				
			}
		}

		public NormaliseColumns120BuildingAgreementsDateWithdrawnConvertToDate ()
		{
			IgnoreError = false;
			PatchHelperOneShot.MigrateColumnToDate (SqlQueryCommand, "BuildingAgreements", "dateWithdrawn", true);
		}
	}
}
