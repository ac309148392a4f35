/*
 * Patch that, on construction, queues PatchHelperOneShot.MigrateColumnToDouble commands for column
 * totalWeight of GptCollection on SqlQueryCommand, under a fixed Guid ID.
 */
using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
	class NormaliseColumns132GptCollectionTotalWeightConvertToDouble : SqlPatch
	{
		public override Guid ID
		{
			get 
			{
				return new Guid ("{3187A249-50BD-4909-B8B8-8DFFA1CA2F82}");				
			}
		}

		public override string Description
		{
			get 
			{
				return "Normalise Columns 132 - Gpt Collection: update Total Weight data type";				
			}
		}

		public NormaliseColumns132GptCollectionTotalWeightConvertToDouble ()
		{
			IgnoreError = false;
			// Same one-shot helper and true flag as the agreement patches, applied to a different
			// table.
			PatchHelperOneShot.MigrateColumnToDouble (SqlQueryCommand, "GptCollection", "totalWeight", true);
		}
	}
}
