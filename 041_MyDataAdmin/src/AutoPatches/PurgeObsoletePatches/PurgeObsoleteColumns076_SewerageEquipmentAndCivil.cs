/*
 * Builds a patch for SewerageEquipmentAndCivil whose constructor calls
 * PatchHelper.CreateObsoleteAssetTable and then PatchHelperOneShot.PurgeObsoleteColumn, all
 * through the inherited SqlQueryCommand. It works on the live table first and then on
 * SewerageEquipmentAndCivil_archived. Nine columns are passed per table: five main-prefixed and
 * four network columns, the same set as the pumps and plant patches. Each source is paired with an
 * archive table named source + "_obsolete". ID and Description return fixed values.
 */
using System;
using log4net;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
	class PurgeObsoleteColumns076_SewerageEquipmentAndCivil : SqlPatch
	{
		#region Constructor
		/// <summary>
		/// Constructing the patch runs all 20 helper calls in sequence; nothing is deferred to a
		/// later method.
		/// </summary>
		public PurgeObsoleteColumns076_SewerageEquipmentAndCivil()
		{
			IgnoreError = false;

			try
			{
				// All nine live-table calls below pass this same archive name.
				var archiveTable = "SewerageEquipmentAndCivil_obsolete";

				// This call is ordered before the column calls that refer to archiveTable.
				PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, archiveTable, "SewerageEquipmentAndCivil");

				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageEquipmentAndCivil", "mainFairValueClass", archiveTable);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageEquipmentAndCivil", "mainRecurrence", archiveTable);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageEquipmentAndCivil", "mainValMethod", archiveTable);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageEquipmentAndCivil", "mainHighBest", archiveTable);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageEquipmentAndCivil", "mainFairValueHierarchy", archiveTable);

				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageEquipmentAndCivil", "networkMeasure1", archiveTable);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageEquipmentAndCivil", "networkUnit1", archiveTable);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageEquipmentAndCivil", "networkMeasure2", archiveTable);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageEquipmentAndCivil", "networkUnit2", archiveTable);

				// This yields SewerageEquipmentAndCivil_archived_obsolete, separate from the live
				// table's archive.
				var archiveTableArchived = "SewerageEquipmentAndCivil_archived_obsolete";

				PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, archiveTableArchived, "SewerageEquipmentAndCivil_archived");

				// The column names and their order match the live block exactly.
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageEquipmentAndCivil_archived", "mainFairValueClass", archiveTableArchived);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageEquipmentAndCivil_archived", "mainRecurrence", archiveTableArchived);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageEquipmentAndCivil_archived", "mainValMethod", archiveTableArchived);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageEquipmentAndCivil_archived", "mainHighBest", archiveTableArchived);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageEquipmentAndCivil_archived", "mainFairValueHierarchy", archiveTableArchived);

				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageEquipmentAndCivil_archived", "networkMeasure1", archiveTableArchived);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageEquipmentAndCivil_archived", "networkUnit1", archiveTableArchived);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageEquipmentAndCivil_archived", "networkMeasure2", archiveTableArchived);
				PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerageEquipmentAndCivil_archived", "networkUnit2", archiveTableArchived);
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
				// The Guid is rebuilt from a fixed string on each read, so the ID never varies,
				// and it differs from the other patches here.
				return (new Guid("dc3f0bdf-0899-4a5d-8800-e9ebf85ca4a5"));
			}
		}

		public override string Description
		{
			get
			{
				// This names only the live table, though the _archived copy is processed as well.
				return "Purge obsolete columns from SewerageEquipmentAndCivil";
			}
		}
		#endregion Public properties
	}
}
