/*
 * Queues two AlterDataTypeCommand results that give the cbr column of CarParks and
 * CarParks_archived the type varchar with length 254.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
	internal class NormaliseColumns146CarParksCbrDatatype : SqlPatch
	{
		#region Overrides of SqlPatch
		public override Guid ID { get { return new Guid("{4F75E314-7099-409F-898C-584BEF747792}"); } }
		public override string Description { get { return "Normalise Columns 146 - CarParks CBR Data type"; } }

		public NormaliseColumns146CarParksCbrDatatype()
			: base()
		{
			IgnoreError = false;

			// The same type, length and final true flag go to both tables, so the live and
			// archived definitions agree.
			SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("CarParks", "cbr", "varchar", 254, true));
			SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("CarParks_archived", "cbr", "varchar", 254, true));
		}
		#endregion
	}
}
