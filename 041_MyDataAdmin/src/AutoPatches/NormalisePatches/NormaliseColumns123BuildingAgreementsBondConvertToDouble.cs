/*
 * Patch that hands SqlQueryCommand to PatchHelperOneShot.MigrateColumnToDouble for column bond of
 * BuildingAgreements when constructed; ID and Description are constant.
 */
using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
	class NormaliseColumns123BuildingAgreementsBondConvertToDouble : SqlPatch
	{
		public override Guid ID
		{
			get 
			{
				return new Guid ("{D910A63E-EF4B-44DA-A3F3-0F1265A2C75D}");				
			}
		}

		public override string Description
		{
			get 
			{
				return "Normalise Columns 123 - Building agreements: update Bond data type";				
			}
		}

		public NormaliseColumns123BuildingAgreementsBondConvertToDouble ()
		{
			IgnoreError = false;
			// Differs from the rentPA and rentPM patches for this table only in the column name.
			PatchHelperOneShot.MigrateColumnToDouble (SqlQueryCommand, "BuildingAgreements", "bond", true);
		}
	}
}
