/*
 * Builds a patch for the SewerageRising table and its _archived copy, with all the work done in
 * the constructor. For each table it calls PatchHelper.CreateObsoleteAssetTable and then
 * PatchHelperOneShot.PurgeObsoleteColumn nine times, passing the inherited SqlQueryCommand. The
 * nine names are the pipe and network columns also listed by the Sewerage patch. Each source table
 * is paired with an archive table named source + "_obsolete". ID and Description expose fixed
 * values.
 */
using System;
using log4net;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
	class PurgeObsoleteColumns074_SewerageRising : SqlPatch
	{
		#region Constructor
		/// <summary>
		/// Creating an instance issues 2 table calls and 18 column calls, in this order.
		/// </summary>
		public PurgeObsoleteColumns074_SewerageRising()
		{
			IgnoreError = false;

			try
			{
				var archiveTable = "SewerageRising_obsolete";

				// This call comes first, so the archive table is requested before any column call
				// names it.
				PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, archiveTable, "SewerageRising");

				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageRising", "pipeFairValueClass", archiveTable);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageRising", "pipeRecurrence", archiveTable);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageRising", "pipeValMethod", archiveTable);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageRising", "pipeHighBest", archiveTable);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageRising", "pipeFairValueHierarchy", archiveTable);

				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageRising", "networkMeasure1", archiveTable);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageRising", "networkUnit1", archiveTable);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageRising", "networkMeasure2", archiveTable);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageRising", "networkUnit2", archiveTable);

				// "SewerageRising_archived" + "_obsolete" gives this name.
				var archiveTableArchived = "SewerageRising_archived_obsolete";

				PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, archiveTableArchived, "SewerageRising_archived");

				// This block mirrors the live-table block name for name, so change both together.
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageRising_archived", "pipeFairValueClass", archiveTableArchived);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageRising_archived", "pipeRecurrence", archiveTableArchived);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageRising_archived", "pipeValMethod", archiveTableArchived);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageRising_archived", "pipeHighBest", archiveTableArchived);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageRising_archived", "pipeFairValueHierarchy", archiveTableArchived);

				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageRising_archived", "networkMeasure1", archiveTableArchived);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageRising_archived", "networkUnit1", archiveTableArchived);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageRising_archived", "networkMeasure2", archiveTableArchived);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageRising_archived", "networkUnit2", archiveTableArchived);
			}
			catch (Exception ex)
			{
				Logger.Error(ex);
			}
		}
		#endregion Constructor

		#region Public properties
		public override Guid ID
		{
			get
			{
				// The Guid is rebuilt from the same constant on every read, so the value is
				// stable.
				return (new Guid("cd770b97-03df-4303-8fce-e7e01ba06469"));
			}
		}

		public override string Description
		{
			get
			{
				// This mentions only the live table, although the _archived copy is handled too.
				return "Purge obsolete columns from SewerageRising";
			}
		}
		#endregion Public properties
	}
}
