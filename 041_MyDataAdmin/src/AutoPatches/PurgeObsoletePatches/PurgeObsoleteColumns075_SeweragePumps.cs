/*
 * Builds a patch for SeweragePumps and SeweragePumps_archived whose constructor works through the
 * inherited SqlQueryCommand. It calls PatchHelper.CreateObsoleteAssetTable once per table and
 * PatchHelperOneShot.PurgeObsoleteColumn once per column. Each table has the same nine columns:
 * five with a main prefix and four network measure/unit columns. The archive table for each source
 * is its name plus "_obsolete", created before that table's column calls. ID and Description
 * return constants.
 */
using System;
using log4net;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
	class PurgeObsoleteColumns075_SeweragePumps : SqlPatch
	{
		#region Constructor
		/// <summary>
		/// Everything runs here, so the helper calls happen once for each instance created.
		/// </summary>
		public PurgeObsoleteColumns075_SeweragePumps()
		{
			IgnoreError = false;

			try
			{
				var archiveTable = "SeweragePumps_obsolete";

				PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, archiveTable, "SeweragePumps");

				// The five main columns share their suffixes with the pipe columns of the pipe
				// patches.
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SeweragePumps", "mainFairValueClass", archiveTable);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SeweragePumps", "mainRecurrence", archiveTable);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SeweragePumps", "mainValMethod", archiveTable);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SeweragePumps", "mainHighBest", archiveTable);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SeweragePumps", "mainFairValueHierarchy", archiveTable);

				// Two measure/unit pairs complete the nine columns for this table.
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SeweragePumps", "networkMeasure1", archiveTable);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SeweragePumps", "networkUnit1", archiveTable);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SeweragePumps", "networkMeasure2", archiveTable);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SeweragePumps", "networkUnit2", archiveTable);

				var archiveTableArchived = "SeweragePumps_archived_obsolete";

				// The archived source gets a separate archive table, set up before its column
				// calls.
				PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, archiveTableArchived, "SeweragePumps_archived");

				// These are the same nine names as above; editing one block without the other
				// gives the tables different columns.
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SeweragePumps_archived", "mainFairValueClass", archiveTableArchived);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SeweragePumps_archived", "mainRecurrence", archiveTableArchived);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SeweragePumps_archived", "mainValMethod", archiveTableArchived);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SeweragePumps_archived", "mainHighBest", archiveTableArchived);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SeweragePumps_archived", "mainFairValueHierarchy", archiveTableArchived);

				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SeweragePumps_archived", "networkMeasure1", archiveTableArchived);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SeweragePumps_archived", "networkUnit1", archiveTableArchived);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SeweragePumps_archived", "networkMeasure2", archiveTableArchived);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SeweragePumps_archived", "networkUnit2", archiveTableArchived);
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
				// A constant is parsed on each read, and it is distinct from the other purge patch
				// IDs here.
				return (new Guid("d6688209-7f6c-40ef-824f-f1878ba8b4a5"));
			}
		}

		public override string Description
		{
			get
			{
				return "Purge obsolete columns from SeweragePumps";
			}
		}
		#endregion Public properties
	}
}
