/*
 * Patch that, on construction, queues PatchHelperOneShot.MigrateColumnToDate commands for column
 * dateWithdrawn of PropertyAgreements on the inherited SqlQueryCommand collection.
 */
using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
	class NormaliseColumns128PropertyAgreementsDateWithdrawnConvertToDate : SqlPatch
	{
		public override Guid ID
		{
			get 
			{
				return new Guid ("{6187F5D3-0394-4FDD-AFCF-818852664359}");				
			}
		}

		public override string Description
		{
			get 
			{
				return "Normalise Columns 128 - Property agreements: update date withdrawn data type";				
			}
		}

		public NormaliseColumns128PropertyAgreementsDateWithdrawnConvertToDate ()
		{
			IgnoreError = false;
			// Third of the dateWithdrawn migrations, after BuildingAgreements and LandAgreements,
			// with the same trailing true.
			PatchHelperOneShot.MigrateColumnToDate (SqlQueryCommand, "PropertyAgreements", "dateWithdrawn", true);
		}
	}
}
