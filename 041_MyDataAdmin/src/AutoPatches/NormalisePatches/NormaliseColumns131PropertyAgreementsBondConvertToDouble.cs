/*
 * Queues PatchHelperOneShot.MigrateColumnToDouble commands for PropertyAgreements.bond on the
 * inherited SqlQueryCommand collection when constructed.
 */
using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
	class NormaliseColumns131PropertyAgreementsBondConvertToDouble : SqlPatch
	{
		public override Guid ID
		{
			get 
			{
				return new Guid ("{12D1431F-EFD7-4A8B-9500-2FBF181F4676}");				
			}
		}

		public override string Description
		{
			get 
			{
				return "Normalise Columns 131 - Property agreements: update Bond data type";				
			}
		}

		public NormaliseColumns131PropertyAgreementsBondConvertToDouble ()
		{
			IgnoreError = false;
			// Completes rentPA, rentPM and bond for PropertyAgreements, matching the same trio on
			// the other two agreement tables.
			PatchHelperOneShot.MigrateColumnToDouble (SqlQueryCommand, "PropertyAgreements", "bond", true);
		}
	}
}
