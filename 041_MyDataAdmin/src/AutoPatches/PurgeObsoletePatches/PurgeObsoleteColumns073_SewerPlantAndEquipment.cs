/*
 * Builds a patch for SewerPlantAndEquipment whose constructor calls
 * PatchHelper.CreateObsoleteAssetTable and then PatchHelperOneShot.PurgeObsoleteColumn for nine
 * columns. It does this once for the live table and once for SewerPlantAndEquipment_archived.
 * Every call uses the inherited SqlQueryCommand, and each source table gets its own archive table
 * named source + "_obsolete". The column list matches the manholes patch: five main-prefixed
 * columns and four network columns. ID and Description return constants.
 */
using System;
using log4net;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
	class PurgeObsoleteColumns073_SewerPlantAndEquipment : SqlPatch
	{
		#region Constructor
		/// <summary>
		/// All 20 helper calls run inside the constructor, in the order written, each time an
		/// instance is created.
		/// </summary>
		public PurgeObsoleteColumns073_SewerPlantAndEquipment()
		{
			IgnoreError = false;

			try
			{
				// This is the live table name plus "_obsolete", and the first nine column calls
				// all share it.
				var archiveTable = "SewerPlantAndEquipment_obsolete";

				// This call is issued before the column calls that name archiveTable.
				PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, archiveTable, "SewerPlantAndEquipment");

				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerPlantAndEquipment", "mainFairValueClass", archiveTable);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerPlantAndEquipment", "mainRecurrence", archiveTable);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerPlantAndEquipment", "mainValMethod", archiveTable);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerPlantAndEquipment", "mainHighBest", archiveTable);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerPlantAndEquipment", "mainFairValueHierarchy", archiveTable);

				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerPlantAndEquipment", "networkMeasure1", archiveTable);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerPlantAndEquipment", "networkUnit1", archiveTable);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerPlantAndEquipment", "networkMeasure2", archiveTable);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerPlantAndEquipment", "networkUnit2", archiveTable);

				// The archived source is paired with SewerPlantAndEquipment_archived_obsolete, not
				// with the live table's archive.
				var archiveTableArchived = "SewerPlantAndEquipment_archived_obsolete";

				PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, archiveTableArchived, "SewerPlantAndEquipment_archived");

				// These use the same nine names, in the same order, as the live-table block above.
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerPlantAndEquipment_archived", "mainFairValueClass", archiveTableArchived);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerPlantAndEquipment_archived", "mainRecurrence", archiveTableArchived);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerPlantAndEquipment_archived", "mainValMethod", archiveTableArchived);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerPlantAndEquipment_archived", "mainHighBest", archiveTableArchived);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerPlantAndEquipment_archived", "mainFairValueHierarchy", archiveTableArchived);

				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerPlantAndEquipment_archived", "networkMeasure1", archiveTableArchived);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerPlantAndEquipment_archived", "networkUnit1", archiveTableArchived);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerPlantAndEquipment_archived", "networkMeasure2", archiveTableArchived);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerPlantAndEquipment_archived", "networkUnit2", archiveTableArchived);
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
				// The Guid is rebuilt from one fixed string on each read, so every read yields the
				// same value.
				return (new Guid("de5697a1-1ecf-4ea7-830f-90c13c49143a"));
			}
		}

		public override string Description
		{
			get
			{
				// This names only the live table, though both it and its _archived copy are
				// processed.
				return "Purge obsolete columns from SewerPlantAndEquipment";
			}
		}
		#endregion Public properties
	}
}
