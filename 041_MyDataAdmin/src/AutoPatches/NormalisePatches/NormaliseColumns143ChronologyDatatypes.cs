/*
 * Normalises two Chronology columns: BookPublishDate goes through
 * PatchHelperOneShot.MigrateColumnToDate, which receives SqlQueryCommand itself, and BookISBN gets
 * an AlterDataTypeCommand to varchar of length 254.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
	internal class NormaliseColumns143ChronologyDatatypes : SqlPatch
	{
		#region Overrides of SqlPatch
		public override Guid ID { get { return new Guid("{04A83CCD-2F7A-45CD-B875-6E2B25FCB9E6}"); } }
		public override string Description { get { return "Normalise Columns 143 - Chronology Data types"; } }

		public NormaliseColumns143ChronologyDatatypes()
			: base()
		{
			IgnoreError = false;
			
			PatchHelperOneShot.MigrateColumnToDate(SqlQueryCommand, "Chronology", "BookPublishDate", true);
			// Only the live Chronology table is touched; no _archived counterpart is altered.
			SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Chronology", "BookISBN", "varchar", 254, true));
		}
		#endregion
	}
}
