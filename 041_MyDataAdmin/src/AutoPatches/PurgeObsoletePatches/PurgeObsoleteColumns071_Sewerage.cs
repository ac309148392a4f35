/*
 * Builds a patch whose constructor first calls PatchHelper.CreateObsoleteAssetTable for an archive
 * table. It then calls PatchHelperOneShot.PurgeObsoleteColumn for nine Sewerage columns, and does
 * the same for Sewerage_archived. All calls share the inherited SqlQueryCommand. Unlike the
 * low-pressure patch, no misc columns are listed; each table gets five pipe columns and four
 * network columns. Any exception is logged and rethrown out of the constructor.
 */
using System;
using log4net;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
	class PurgeObsoleteColumns071_Sewerage : SqlPatch
	{
		#region Constructor
		public PurgeObsoleteColumns071_Sewerage()
		{
			// Errors are not ignored by the patch runner; the catch below logs anything thrown
			// in the try and passes it on.
			IgnoreError = false;

			try
			{
				// Archive names follow the pattern source + "_obsolete", giving Sewerage_obsolete
				// here and Sewerage_archived_obsolete below.
				var archiveTable = "Sewerage_obsolete";

				// This call is issued ahead of the column calls that pass archiveTable.
				PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, archiveTable, "Sewerage");

				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Sewerage", "pipeFairValueClass", archiveTable);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Sewerage", "pipeRecurrence", archiveTable);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Sewerage", "pipeValMethod", archiveTable);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Sewerage", "pipeHighBest", archiveTable);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Sewerage", "pipeFairValueHierarchy", archiveTable);

				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Sewerage", "networkMeasure1", archiveTable);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Sewerage", "networkUnit1", archiveTable);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Sewerage", "networkMeasure2", archiveTable);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Sewerage", "networkUnit2", archiveTable);

				var archiveTableArchived = "Sewerage_archived_obsolete";

				// The archived table gets its own archive table rather than sharing
				// Sewerage_obsolete.
				PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, archiveTableArchived, "Sewerage_archived");

				// These are the same nine columns as the live-table block, in the same order.
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Sewerage_archived", "pipeFairValueClass", archiveTableArchived);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Sewerage_archived", "pipeRecurrence", archiveTableArchived);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Sewerage_archived", "pipeValMethod", archiveTableArchived);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Sewerage_archived", "pipeHighBest", archiveTableArchived);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Sewerage_archived", "pipeFairValueHierarchy", archiveTableArchived);

				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Sewerage_archived", "networkMeasure1", archiveTableArchived);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Sewerage_archived", "networkUnit1", archiveTableArchived);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Sewerage_archived", "networkMeasure2", archiveTableArchived);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Sewerage_archived", "networkUnit2", archiveTableArchived);
			}
			catch (Exception ex)
			{
				// The exception is logged and passed on, so a failure mid-way is not taken as success.
				Logger.Error(ex);
				// Rethrowing from the constructor means no patch object is produced when any
				// helper call fails.
				throw;
			}
		}
		#endregion Constructor

		#region Public properties
		public override Guid ID
		{
			get
			{
				// A fresh Guid is built from a fixed string each time, so the ID is the same on
				// every read.
				return (new Guid("394032c3-f44a-4422-b8d8-bcdb10d7be1f"));
			}
		}

		public override string Description
		{
			get
			{
				return "Purge obsolete columns from Sewerage";
			}
		}
		#endregion Public properties
	}
}
