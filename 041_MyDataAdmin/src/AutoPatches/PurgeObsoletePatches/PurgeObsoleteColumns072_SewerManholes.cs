/*
 * Builds a patch for SewerManholes whose constructor calls PatchHelper.CreateObsoleteAssetTable
 * once per table and PatchHelperOneShot.PurgeObsoleteColumn nine times per table, all through the
 * inherited SqlQueryCommand. It works on SewerManholes first and then on SewerManholes_archived.
 * The columns carry a main prefix instead of pipe, alongside the same four network columns as the
 * sewer pipe patches. Each source table is paired with its own archive table named with an
 * "_obsolete" suffix. Failures are logged and rethrown.
 */
using System;
using log4net;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
	class PurgeObsoleteColumns072_SewerManholes : SqlPatch
	{
		#region Constructor
		/// <summary>
		/// Each time an instance is made, this runs 2 + 18 helper calls in the order written.
		/// </summary>
		public PurgeObsoleteColumns072_SewerManholes()
		{
			// Errors are not set to be ignored; any exception in the try is logged and rethrown below.
			IgnoreError = false;

			try
			{
				var archiveTable = "SewerManholes_obsolete";

				PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, archiveTable, "SewerManholes");

				// Five main columns come first, then four network columns; each call passes the
				// live table name and archiveTable.
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerManholes", "mainFairValueClass", archiveTable);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerManholes", "mainRecurrence", archiveTable);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerManholes", "mainValMethod", archiveTable);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerManholes", "mainHighBest", archiveTable);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerManholes", "mainFairValueHierarchy", archiveTable);

				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerManholes", "networkMeasure1", archiveTable);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerManholes", "networkUnit1", archiveTable);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerManholes", "networkMeasure2", archiveTable);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerManholes", "networkUnit2", archiveTable);

				var archiveTableArchived = "SewerManholes_archived_obsolete";

				// The archived source gets its own archive table, separate from
				// SewerManholes_obsolete.
				PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, archiveTableArchived, "SewerManholes_archived");

				// These repeat the nine names of the live block exactly, so keep both blocks in
				// step when editing.
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerManholes_archived", "mainFairValueClass", archiveTableArchived);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerManholes_archived", "mainRecurrence", archiveTableArchived);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerManholes_archived", "mainValMethod", archiveTableArchived);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerManholes_archived", "mainHighBest", archiveTableArchived);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerManholes_archived", "mainFairValueHierarchy", archiveTableArchived);

				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerManholes_archived", "networkMeasure1", archiveTableArchived);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerManholes_archived", "networkUnit1", archiveTableArchived);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerManholes_archived", "networkMeasure2", archiveTableArchived);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerManholes_archived", "networkUnit2", archiveTableArchived);
			}
			catch (Exception ex)
			{
				// Rethrown, so a partly built command list never runs and the runner sees the
				// failure.
				Logger.Error(ex);
				// Leaving the constructor by exception means the new expression that creates this
				// patch throws.
				throw;
			}
		}
		#endregion Constructor

		#region Public properties
		public override Guid ID
		{
			get
			{
				// The Guid is parsed anew from a constant on each read, so it is stable, and it is
				// unique among the patches here.
				return (new Guid("a1d95c84-c495-4d22-a51b-2243f8546cb0"));
			}
		}

		public override string Description
		{
			get
			{
				return "Purge obsolete columns from SewerManholes";
			}
		}
		#endregion Public properties
	}
}
