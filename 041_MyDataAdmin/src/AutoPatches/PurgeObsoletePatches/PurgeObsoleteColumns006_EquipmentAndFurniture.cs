/*
 * Declares a SqlPatch whose constructor handles EquipmentAndFurniture and then
 * EquipmentAndFurniture_archived. For each table it first calls
 * PatchHelper.CreateObsoleteAssetTable with a matching "_obsolete" table name, then calls
 * PatchHelperOneShot.PurgeObsoleteColumn once per listed column, passing that same name as the
 * last argument. Every call receives the SqlQueryCommand member inherited from SqlPatch. Both
 * tables get the same nine column names, so there are eighteen purge calls in a fixed order.
 * Exceptions from these calls are logged and not thrown to the caller.
 */
using System;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    internal class PurgeObsoleteColumns006_EquipmentAndFurniture : Components.Patch.SqlPatch
    {
        /// <summary>
        /// The patch's unique ID.
        /// </summary>
        public override Guid ID
        {
            // A new Guid is parsed from the same literal on every read, so all instances report an
            // equal ID.
            get { return new Guid("c5ceebfc-df34-4852-b9e0-b69bf0bfd7c7"); }
        }

        /// <summary>
        /// Description of what the patch does.
        /// </summary>
        public override string Description
        {
            get { return "Purge obsolete columns from EquipmentAndFurniture"; }
        }

        /// <summary>
        /// The constructor does all the work, so the helper calls run as soon as an instance is
        /// created.
        /// </summary>
        public PurgeObsoleteColumns006_EquipmentAndFurniture()
        {
            // Set before the try block, so the value holds even if a helper call below throws.
            IgnoreError = false;
			
			try
            {
                // This name is passed to the create call and to every purge call for the live
                // table, so the create call has to stay ahead of them.
                string strTable = "EquipmentAndFurniture_obsolete";
                PatchHelper.CreateObsoleteAssetTable(this.SqlQueryCommand, strTable, "EquipmentAndFurniture");
                

                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "EquipmentAndFurniture", "FairValueClass", strTable);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "EquipmentAndFurniture", "Recurrence", strTable);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "EquipmentAndFurniture", "ValMethod", strTable);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "EquipmentAndFurniture", "HighBest", strTable);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "EquipmentAndFurniture", "FairValueHierarchy", strTable);
                // The archived block below repeats these nine names in the same order, so a column
                // added here needs a matching line there.
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "EquipmentAndFurniture", "networkMeasure1", strTable);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "EquipmentAndFurniture", "networkUnit1", strTable);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "EquipmentAndFurniture", "networkMeasure2", strTable);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "EquipmentAndFurniture", "networkUnit2", strTable);

                string strTableArchived = "EquipmentAndFurniture_archived_obsolete";
                PatchHelper.CreateObsoleteAssetTable(this.SqlQueryCommand, strTableArchived, "EquipmentAndFurniture_archived");

                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "EquipmentAndFurniture_archived", "FairValueClass", strTableArchived);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "EquipmentAndFurniture_archived", "Recurrence", strTableArchived);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "EquipmentAndFurniture_archived", "ValMethod", strTableArchived);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "EquipmentAndFurniture_archived", "HighBest", strTableArchived);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "EquipmentAndFurniture_archived", "FairValueHierarchy", strTableArchived);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "EquipmentAndFurniture_archived", "networkMeasure1", strTableArchived);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "EquipmentAndFurniture_archived", "networkUnit1", strTableArchived);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "EquipmentAndFurniture_archived", "networkMeasure2", strTableArchived);
                MyData.Admin.Helpers.PatchHelperOneShot.PurgeObsoleteColumn(this.SqlQueryCommand, "EquipmentAndFurniture_archived", "networkUnit2", strTableArchived);
            }
            catch (Exception ex)
            {
                // A throw skips every call after the failing one, yet the constructor still
                // completes and the error reaches only the logger.
                Logger.Error(ex);
            }
        }
    }
}
