/*
 * Builds a schema patch whose constructor does all the work: it calls
 * PatchHelper.CreateObsoleteAssetTable and then PatchHelperOneShot.PurgeObsoleteColumn for
 * SewerageLowPressure, then repeats both steps for SewerageLowPressure_archived. Every call
 * receives the inherited SqlQueryCommand. Thirteen column names are passed for each table, and
 * each name is paired with an archive table named after its source plus "_obsolete". ID and
 * Description override SqlPatch members and return constants. An exception from any helper call is
 * logged and rethrown, so construction fails.
 */
using System;
using log4net;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
	class PurgeObsoleteColumns070_SewerageLowPressure : SqlPatch
	{
		#region Constructor
		/// <summary>
		/// Each time an instance is created, this issues 2 table calls and 26 column calls, in the
		/// order written.
		/// </summary>
		public PurgeObsoleteColumns070_SewerageLowPressure()
		{
			// Leaves errors to be reported rather than ignored by the patch runner. Any exception
			// thrown inside the try below is logged and then passed on.
			IgnoreError = false;

			try
			{
				// This is the source name plus "_obsolete". Every call for the live table passes
				// this same name, so all thirteen columns share one archive table.
				var archiveTable = "SewerageLowPressure_obsolete";

				// This call comes before every call that passes archiveTable, so the table named
				// there is requested before any column call refers to it.
				PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, archiveTable, "SewerageLowPressure");

				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageLowPressure", "pipeFairValueClass", archiveTable);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageLowPressure", "pipeRecurrence", archiveTable);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageLowPressure", "pipeValMethod", archiveTable);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageLowPressure", "pipeHighBest", archiveTable);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageLowPressure", "pipeFairValueHierarchy", archiveTable);

				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageLowPressure", "miscFairValueClass", archiveTable);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageLowPressure", "miscRecurrence", archiveTable);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageLowPressure", "miscValMethod", archiveTable);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageLowPressure", "miscHighBest", archiveTable);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageLowPressure", "miscFairValueHierarchy", archiveTable);

				// Two numbered measure/unit pairs bring the count to 5 pipe + 5 misc + 4 network =
				// 13 columns.
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageLowPressure", "networkMeasure1", archiveTable);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageLowPressure", "networkUnit1", archiveTable);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageLowPressure", "networkMeasure2", archiveTable);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageLowPressure", "networkUnit2", archiveTable);

				// The same naming rule applied to the archived source:
				// "SewerageLowPressure_archived" + "_obsolete".
				var archiveTableArchived = "SewerageLowPressure_archived_obsolete";

				PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, archiveTableArchived, "SewerageLowPressure_archived");

				// This list matches the live-table list name for name. Editing one half without
				// the other leaves the two tables with different columns.
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageLowPressure_archived", "pipeFairValueClass", archiveTableArchived);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageLowPressure_archived", "pipeRecurrence", archiveTableArchived);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageLowPressure_archived", "pipeValMethod", archiveTableArchived);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageLowPressure_archived", "pipeHighBest", archiveTableArchived);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageLowPressure_archived", "pipeFairValueHierarchy", archiveTableArchived);

				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageLowPressure_archived", "miscFairValueClass", archiveTableArchived);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageLowPressure_archived", "miscRecurrence", archiveTableArchived);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageLowPressure_archived", "miscValMethod", archiveTableArchived);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageLowPressure_archived", "miscHighBest", archiveTableArchived);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageLowPressure_archived", "miscFairValueHierarchy", archiveTableArchived);

				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageLowPressure_archived", "networkMeasure1", archiveTableArchived);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageLowPressure_archived", "networkUnit1", archiveTableArchived);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageLowPressure_archived", "networkMeasure2", archiveTableArchived);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageLowPressure_archived", "networkUnit2", archiveTableArchived);
			}
			catch (Exception ex)
			{
				// Logged and passed on, so the runner does not treat the patch as applied.
				Logger.Error(ex);
				// A bare throw keeps the original stack trace. Because it leaves the constructor,
				// the new expression for this patch throws instead of returning an instance.
				throw;
			}
		}
		#endregion Constructor

		#region Public properties
		public override Guid ID
		{
			get
			{
				// The value is parsed from the same constant on every read, so it never changes
				// between calls, and it differs from every other ID in these purge patches.
				return (new Guid("62c72fda-2168-4f0c-9fde-7eea45de0299"));
			}
		}

		public override string Description
		{
			get
			{
				return "Purge obsolete columns from SewerageLowPressure";
			}
		}
		#endregion Public properties
	}
}
