/*
 * Queues PatchHelperOneShot.MigrateColumnToDouble commands for LandAgreements.bond on the
 * inherited SqlQueryCommand collection when the patch is constructed.
 */
using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
	class NormaliseColumns127LandAgreementsBondConvertToDouble : SqlPatch
	{
		public override Guid ID
		{
			get 
			{
				// Built from one literal on every read, so each instance reports the same ID.
				return new Guid ("{F8DEAA93-4EC1-4B81-AB99-9676D947EC5E}");				
			}
		}

		public override string Description
		{
			get 
			{
				return "Normalise Columns 127 - Land agreements: update Bond data type";				
			}
		}

		public NormaliseColumns127LandAgreementsBondConvertToDouble ()
		{
			IgnoreError = false;
			PatchHelperOneShot.MigrateColumnToDouble (SqlQueryCommand, "LandAgreements", "bond", true);
		}
	}
}
