/*
 * Defines a batch of schema and data patches. Each is a SqlPatch subclass whose constructor fills
 * SqlQueryCommand with SQL text, and whose ID and Description getters return fixed values. Many
 * patches issue the same change twice, once for a table and once for its _archived copy, so both
 * tables end with the same column definition. Simple type and length changes are built by
 * PatchHelper or PatchHelperOneShot, while others embed T-SQL guarded by INFORMATION_SCHEMA checks
 * so that a missing table or column skips the statement. The obsolete-column patches instead take
 * category metadata and a database service, ask SchemaHelper for obsolete column names and queue
 * one drop command per name.
 */
using System;
using System.Linq;
using MyData.Components.Patch;
using MyData.Admin.Services;
using System.Collections.Generic;

namespace MyData.Admin.AutoPatches.Patches
{
    /// <summary>
    /// Widens lineNumber to varchar(254) on WaterManholes and then on WaterManholes_archived, one
    /// PatchHelper command each, added in that order.
    /// </summary>
    internal class AlterLineNumberLengthOfWaterManholes : SqlPatch
    {
        /// <summary>
        /// The Guid is parsed from constant text on every call, so every instance of a patch
        /// reports the same ID; editing the text gives the patch a different ID.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("b451647f-02c5-4ece-a14e-a87c7796767f"); }
        }

        public override string Description
        {
            get { return "Alter Line Number length of WaterManholes from 10 to 254"; }
        }

        public AlterLineNumberLengthOfWaterManholes()
        {
            // IgnoreError is set false in most patches here; the few constructors that skip this
            // line keep whatever value the SqlPatch base provides.
            IgnoreError = false;

            //WaterManholes
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterManholes", "lineNumber", "varchar", 254, true));

            //WaterManholes_archived
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterManholes_archived", "lineNumber", "varchar", 254, true));

        }
    }

    /// <summary>
    /// Same two-table pattern as the manhole patch: lineNumber on WaterMetersAndService and its
    /// _archived copy becomes varchar(254).
    /// </summary>
    internal class AlterLineNumberLengthOfWaterMetersAndService : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("00aecb49-ea72-49c0-8894-4bd17a82f4ea"); }
        }

        public override string Description
        {
            get { return "Alter Line Number length of WaterMetersAndService from 10 to 254"; }
        }

        public AlterLineNumberLengthOfWaterMetersAndService()
        {
            IgnoreError = false;

            //WaterMetersAndService
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterMetersAndService", "lineNumber", "varchar", 254, true));

            //WaterMetersAndService_archived
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterMetersAndService_archived", "lineNumber", "varchar", 254, true));

        }
    }

    /// <summary>
    /// Only the base ChecklistDefectItem table is altered; no _archived statement is queued for it.
    /// </summary>
    class AlterNameColumnSizeOfChecklistDefectItem : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("ac638740-c03b-475c-b9a2-6e369dcc81ed"); }
        }

        public override string Description
        {
            get { return "Alter Name column size of ChecklistDefectItem from 100 to 254"; }
        }

        public AlterNameColumnSizeOfChecklistDefectItem()
        {
            IgnoreError = false;
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("ChecklistDefectItem", "Name", "varchar", 254, true));
        }
    }

    /// <summary>
    /// Makes resealYr1 and resealYr2 nullable int on SealedRoadsIRIS and SealedRoadsIRIS_archived
    /// using four independent hand-written statements rather than PatchHelper.
    /// </summary>
    class AlterResealYearFieldsType : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("DF61ED5C-C8A5-435B-AAB9-D2A2569CB71F"); }
        }

        public override string Description
        {
            get { return "Update Reseal Year Fields type from float to int."; }
        }

        /// <summary>
        /// IgnoreError is not set in this constructor, so the patch keeps the base class value.
        /// </summary>
        public AlterResealYearFieldsType()
        {
            
            // Each IF EXISTS tests table and column together, so a database lacking resealYr1 or
            // resealYr2 on either table skips just that one ALTER, and the other three still run
            // as separate commands.
            SqlQueryCommand.Add(@"IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'SealedRoadsIRIS' and COLUMN_NAME='resealYr1')
					BEGIN
					   ALTER TABLE SealedRoadsIRIS
							ALTER COLUMN resealYr1 int null
					END");

            SqlQueryCommand.Add(@"IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'SealedRoadsIRIS_archived' and COLUMN_NAME='resealYr1')
					BEGIN
					   ALTER TABLE SealedRoadsIRIS_archived
							ALTER COLUMN resealYr1 int null
					END");

            SqlQueryCommand.Add(@"IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'SealedRoadsIRIS' and COLUMN_NAME='resealYr2')
					BEGIN
					   ALTER TABLE SealedRoadsIRIS
							ALTER COLUMN resealYr2 int null
					END");

            SqlQueryCommand.Add(@"IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'SealedRoadsIRIS_archived' and COLUMN_NAME='resealYr2')
					BEGIN
					   ALTER TABLE SealedRoadsIRIS_archived
							ALTER COLUMN resealYr2 int null
					END");

        }
    }

    /// <summary>
    /// Changes footingVolume to float on RetainingWalls and its archive; float targets pass 0 as
    /// the length argument, whereas the varchar patches pass 254.
    /// </summary>
    class AlterRetainingWallFootingVolumeType : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("D6B776BC-4D26-4310-9474-61722666DFDB"); }
        }

        public override string Description
        {
            get { return "Alter Retaining walls category column footingVolume from int to double"; }
        }

        public AlterRetainingWallFootingVolumeType()
        {
            IgnoreError = false;
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("RetainingWalls", "footingVolume", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("RetainingWalls_archived", "footingVolume", "float", 0, true));
        }                       
    }

    /// <summary>
    /// Sewerage capacity becomes float on the base and _archived tables, following the same
    /// two-call pattern.
    /// </summary>
    class AlterSewerageCapacityDataType : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("312AE998-2E79-4887-A475-53B6A1E81860"); }
        }

        public override string Description
        {
            get { return "Alter Sewerage category capacity field from int to double"; }
        }

        public AlterSewerageCapacityDataType()
        {
            IgnoreError = false;
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Sewerage", "capacity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Sewerage_archived", "capacity", "float", 0, true));
        }
    }

    /// <summary>
    /// Converts numberOfCylinders to int on SewerageEquipmentAndCivil and its archive through
    /// PatchHelperOneShot rather than PatchHelper.
    /// </summary>
    class AlterSewerageEquipmentAndCivilnumberOfCylindersType : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("4CE9F93F-AE89-4D53-936E-20CDDC879FE4"); }
        }

        public override string Description
        {
            get { return "Alter SewerageEquipmentAndCivil category column numberOfCylinders Type from string to int "; }
        }

        public AlterSewerageEquipmentAndCivilnumberOfCylindersType()
        {
            IgnoreError = false;

            // MigrateColumnToInt is handed the command list itself instead of returning a command
            // for Add, and gets false as its last argument, unlike the true passed to
            // AlterDataTypeFromStringToIntCommand in the pumps patches.
            Admin.Helpers.PatchHelperOneShot.MigrateColumnToInt(SqlQueryCommand, "SewerageEquipmentAndCivil", "numberOfCylinders", false);
            Admin.Helpers.PatchHelperOneShot.MigrateColumnToInt(SqlQueryCommand, "SewerageEquipmentAndCivil_archived", "numberOfCylinders", false);
        }
    }

    /// <summary>
    /// SewerageLowPressure capacity becomes float on both tables.
    /// </summary>
    class AlterSewerageLowPressureCapacityDataType : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("29D74C80-6744-468A-A7D2-D5AACB3FD2C5"); }
        }

        public override string Description
        {
            get { return "Alter SewerageLowPressure category capacity data type from int to float"; }
        }

        public AlterSewerageLowPressureCapacityDataType()
        {
            IgnoreError = false;
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerageLowPressure", "capacity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerageLowPressure_archived", "capacity", "float", 0, true));
        }
    }

    /// <summary>
    /// SeweragePumps numberOfCylinders goes from string to int using the single-command PatchHelper
    /// route, for the base table and then the archive.
    /// </summary>
    class AlterSeweragePumpsnumberOfCylindersType : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("8979BBF7-896D-4E99-BECF-2576C129CE15"); }
        }

        public override string Description
        {
            get { return "Alter SeweragePumps category column numberOfCylinders Type from string to int "; }
        }

        public AlterSeweragePumpsnumberOfCylindersType()
        {
            IgnoreError = false;
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeFromStringToIntCommand("SeweragePumps", "numberOfCylinders", true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeFromStringToIntCommand("SeweragePumps_archived", "numberOfCylinders", true));
        }
    }

    /// <summary>
    /// SewerageRising capacity becomes float on both tables.
    /// </summary>
    class AlterSewerageRisingCapacityDataType : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("05190B73-D825-4E38-8AB8-B1E121C09F84"); }
        }

        public override string Description
        {
            get { return "Alter SewerageRising category capacity field datatype from int to float"; }
        }

        public AlterSewerageRisingCapacityDataType()
        {
            IgnoreError = false;
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerageRising", "capacity", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerageRising_archived", "capacity", "float", 0, true));
        }
    }

    /// <summary>
    /// The constructor is declared before ID and Description here, which has no effect on
    /// behaviour; only SignInfo is altered, with no archive counterpart.
    /// </summary>
    public class AlterSignInfoTimingDataType : SqlPatch
    {
        public AlterSignInfoTimingDataType()
        {
            IgnoreError = false;
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SignInfo", "timing", "varchar", 254, true));
        }

        public override Guid ID
        {
            get { return new Guid("5239865B-F6C5-4AEB-A471-C0BAECA497E0"); }
        }

        public override string Description
        {
            get { return "Alter timing of SignInfo data type from FLOAT to VARCHAR(254)"; }
        }
    }

    /// <summary>
    /// Same PatchHelperOneShot route as the sewerage equipment patch, applied to
    /// WaterEquipmentAndCivil and its archive.
    /// </summary>
    class AlterWaterEquipmentAndCivilnumberOfCylindersType : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("C1710E49-05D8-40B7-9321-3BABB512C201"); }
        }

        public override string Description
        {
            get { return "Alter WaterEquipmentAndCivil category column numberOfCylindersType from string to int"; }
        }

        public AlterWaterEquipmentAndCivilnumberOfCylindersType()
        {
            IgnoreError = false;

            Admin.Helpers.PatchHelperOneShot.MigrateColumnToInt(SqlQueryCommand, "WaterEquipmentAndCivil", "numberOfCylinders", false);
            Admin.Helpers.PatchHelperOneShot.MigrateColumnToInt(SqlQueryCommand, "WaterEquipmentAndCivil_archived", "numberOfCylinders", false);
        }
    }

    /// <summary>
    /// WaterPumps numberOfCylinders goes from string to int on both tables via
    /// AlterDataTypeFromStringToIntCommand.
    /// </summary>
    class AlterWaterPumpsnumberOfCylindersType : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("47813E53-B469-4A76-8DA6-BFCEBF3B5A72"); }
        }

        public override string Description
        {
            get { return "Alter WaterPumps category column numberOfCylinders from string to int"; }
        }

        public AlterWaterPumpsnumberOfCylindersType()
        {
            IgnoreError = false;
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeFromStringToIntCommand("WaterPumps", "numberOfCylinders", true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeFromStringToIntCommand("WaterPumps_archived", "numberOfCylinders", true));
        }
    }

    /// <summary>
    /// Only WorkActivity is altered, with WorkActivityName becoming varchar(254).
    /// </summary>
    public class AlterWorkActivityNameDataType : SqlPatch
    {
        public AlterWorkActivityNameDataType()
        {
            IgnoreError = false;
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WorkActivity", "WorkActivityName", "varchar", 254, true));
        }

        public override Guid ID
        {
            get { return new Guid("5f031035-5a2d-4362-8b38-6499bc5ba273"); }
        }

        public override string Description
        {
            get { return "Alter WorkActivityName of WorkActivity data type from NVARCHAR(100) to VARCHAR(254)"; }
        }
    }

    /// <summary>
    /// For every category in the metadata dictionary, builds that category's archive table through
    /// ArchiveHelper, asks SchemaHelper which of its columns are obsolete, and queues one drop per
    /// column against the archive table's TableName.
    /// </summary>
    class DropArchivedObsoleteColumns : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("db6ccb43-eb83-4fd3-b1a6-c989ad1dc1e6"); }
        }

        public override string Description
        {
            get { return "Drop Archived Obsolete Columns"; }
        }

        public DropArchivedObsoleteColumns(IDictionary<string, MyData.Components.AssetRegister.Data.Metadata.IAssetCategoryMetadata> assetCategoryMetadata, Cysalix.Data.Database.IDatabaseService databaseService)
        {
            IgnoreError = false;

            // One try wraps the whole loop, so an exception in any category is logged and ends the
            // loop; drop commands already added for earlier categories stay queued, leaving a
            // partial list.
            try
            {
                // An empty dictionary leaves SqlQueryCommand empty, giving a patch with nothing to
                // run.
                foreach (var assetCategoryMetadataItem in assetCategoryMetadata)
                {
                    var category = assetCategoryMetadataItem.Value;
                    var archiveHelper = new MyData.Components.AssetRegister.Archive.ArchiveHelper(category, databaseService);
                    var archiveTable = archiveHelper.CreateArchiveTable();

                    // ToList materialises the names so that List.ForEach can be used; each name
                    // yields one command, so an archive table with two obsolete columns gets two
                    // drop commands.
                    var obsoleteColumns = Helpers.SchemaHelper.GetObsoleteSchemaContent(archiveTable, databaseService).ToList();
                    obsoleteColumns.ForEach((obsoleteColumn) =>
                    {
                        SqlQueryCommand.Add(PatchHelper.DropColumn_Command(archiveTable.TableName, obsoleteColumn));
                    });
                }
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }
        }
    }

    /// <summary>
    /// Same as the all-category archive patch, but restricted to the single BuildingsInfrastructure
    /// entry.
    /// </summary>
    class DropObsoleteBuildingsInfrastructureArchivedColumns : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("dc9264c3-0a16-4921-92b9-2f133cb25c4d"); }
        }

        public override string Description
        {
            get { return "Drop Obsolete Buildings Infrastructure Archived Columns"; }
        }

        public DropObsoleteBuildingsInfrastructureArchivedColumns(IDictionary<string, MyData.Components.AssetRegister.Data.Metadata.IAssetCategoryMetadata> assetCategoryMetadata, Cysalix.Data.Database.IDatabaseService databaseService)
        {
            IgnoreError = false;

            try
            {
                // With no BuildingsInfrastructure key, the constructor returns early and queues no
                // commands; this is not treated as an error.
                if (!assetCategoryMetadata.ContainsKey("BuildingsInfrastructure")) return;

                var category = assetCategoryMetadata["BuildingsInfrastructure"];
                var archiveHelper = new MyData.Components.AssetRegister.Archive.ArchiveHelper(category, databaseService);
                var archiveTable = archiveHelper.CreateArchiveTable();

                var obsoleteColumns = Helpers.SchemaHelper.GetObsoleteSchemaContent(archiveTable, databaseService).ToList();
                obsoleteColumns.ForEach((obsoleteColumn) => 
                { 
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command(archiveTable.TableName, obsoleteColumn));
                });

            }
            catch (Exception e)
            {
                Logger.Error(e);
            }
        }
    }

    /// <summary>
    /// Works on the table built from the category's DataMetadata rather than the ArchiveHelper
    /// table, so drops target the base table's name instead of the archive's.
    /// </summary>
    class DropObsoleteBuildingsInfrastructureColumns : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("f0be5dae-4eac-4bb9-90a2-da77a0da0608"); }
        }

        public override string Description
        {
            get { return "Drop Obsolete Buildings Infrastructure Columns"; }
        }

        public DropObsoleteBuildingsInfrastructureColumns(IDictionary<string, MyData.Components.AssetRegister.Data.Metadata.IAssetCategoryMetadata> assetCategoryMetadata, Cysalix.Data.Database.IDatabaseService databaseService)
        {
            IgnoreError = false;
            try
            {
                // A missing BuildingsInfrastructure entry ends the constructor with an empty
                // command list.
                if (!assetCategoryMetadata.ContainsKey("BuildingsInfrastructure")) return;

                var dataMetadata = assetCategoryMetadata["BuildingsInfrastructure"].DataMetadata;
                var assetCategoryDataTable = dataMetadata.ToDataTable();
                // The obsolete names come from comparing against this in-memory table through the
                // database service, and each one becomes a single DropColumn_Command.
                var obsoleteColumns = Helpers.SchemaHelper.GetObsoleteSchemaContent(assetCategoryDataTable, databaseService).ToList();
                obsoleteColumns.ForEach((obsoleteColumn) => 
                {
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command(assetCategoryDataTable.TableName, obsoleteColumn));
                });
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }
        }
    }

    /// <summary>
    /// Archive-table variant for the Buildings category alone, following the same steps as the
    /// BuildingsInfrastructure archive patch.
    /// </summary>
    class DropObsoleteBuildingsArchivedColumns : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("b5ebb8a8-650b-4801-aea2-c04e9859ad80"); }
        }

        public override string Description
        {
            get { return "Drop Obsolete Buildings Archived Columns"; }
        }

        public DropObsoleteBuildingsArchivedColumns(IDictionary<string, MyData.Components.AssetRegister.Data.Metadata.IAssetCategoryMetadata> assetCategoryMetadata, Cysalix.Data.Database.IDatabaseService databaseService)
        {
            IgnoreError = false;

            try
            {
                // If there is no Buildings key, nothing is queued.
                if (!assetCategoryMetadata.ContainsKey("Buildings")) return;

                var category = assetCategoryMetadata["Buildings"];
                var archiveHelper = new MyData.Components.AssetRegister.Archive.ArchiveHelper(category, databaseService);
                var archiveTable = archiveHelper.CreateArchiveTable();

                var obsoleteColumns = Helpers.SchemaHelper.GetObsoleteSchemaContent(archiveTable, databaseService).ToList();
                obsoleteColumns.ForEach((obsoleteColumn) => 
                { 
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command(archiveTable.TableName, obsoleteColumn));
                });
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }
        }
    }

    /// <summary>
    /// Base-table variant for the Buildings category alone, built from DataMetadata.ToDataTable.
    /// </summary>
    class DropObsoleteBuildingsColumns : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("735ec7ad-423b-4d3e-ac5f-31ac36bdde1d"); }
        }

        public override string Description
        {
            get { return "Drop Obsolete Buildings Columns"; }
        }

        public DropObsoleteBuildingsColumns(IDictionary<string, MyData.Components.AssetRegister.Data.Metadata.IAssetCategoryMetadata> assetCategoryMetadata, Cysalix.Data.Database.IDatabaseService databaseService)
        {
            IgnoreError = false;
            try
            {
                if (!assetCategoryMetadata.ContainsKey("Buildings")) return;

                var dataMetadata = assetCategoryMetadata["Buildings"].DataMetadata;
                var assetCategoryDataTable = dataMetadata.ToDataTable();
                var obsoleteColumns = Helpers.SchemaHelper.GetObsoleteSchemaContent(assetCategoryDataTable, databaseService).ToList();
                obsoleteColumns.ForEach((obsoleteColumn) =>
                {
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command(assetCategoryDataTable.TableName, obsoleteColumn));
                });
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }
        }
    }

    /// <summary>
    /// Base-table counterpart of DropArchivedObsoleteColumns: loops over every category and drops
    /// obsolete columns from each table built by DataMetadata.ToDataTable.
    /// </summary>
    class DropObsoleteColumns : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("f268cc7b-ccf3-4d85-a62a-feafb161aec1"); }
        }

        public override string Description
        {
            get { return "Drop Obsolete Columns"; }
        }

        public DropObsoleteColumns(IDictionary<string, MyData.Components.AssetRegister.Data.Metadata.IAssetCategoryMetadata> assetCategoryMetadata, Cysalix.Data.Database.IDatabaseService databaseService)
        {
            IgnoreError = false;

            try
            {
                // As in the archive loop, a failure part-way through is logged, and the drops
                // queued for earlier categories remain in the list.
                foreach (var assetCategoryMetadataItem in assetCategoryMetadata)
                {
                    var category = assetCategoryMetadataItem.Value;
                    var dataMetadata = category.DataMetadata;
                    var assetCategoryDataTable = dataMetadata.ToDataTable();
                    var obsoleteColumns = Helpers.SchemaHelper.GetObsoleteSchemaContent(assetCategoryDataTable, databaseService).ToList();
                    obsoleteColumns.ForEach((obsoleteColumn) =>
                    {
                        SqlQueryCommand.Add(PatchHelper.DropColumn_Command(assetCategoryDataTable.TableName, obsoleteColumn));
                    });
                }
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }
        }
    }

    /// <summary>
    /// Grants FairValue rights by copying existing AssetParentFormPlanning permission rows whose
    /// accessRight is '31'; IgnoreError is not set here.
    /// </summary>
    public class FairValueTabEditPermisson : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("EE0A8A08-74B0-4654-81E0-2B3E025FE045"); }
        }

        public override string Description
        {
            get { return "Adding Fair Value Edit permissions for users who already has asset register full access."; }
        }

        public FairValueTabEditPermisson()
        {
            // The first insert keeps each source row's role, accessType and accessRight and
            // changes only the identifier to 'FairValue'; DISTINCT merges identical source rows
            // into one new row.
            SqlQueryCommand.Add(@"INSERT INTO Permission([role], [accessType], [identifier], [accessRight])
                                SELECT DISTINCT [role], [accessType], 'FairValue' as [identifier], [accessRight] FROM [Permission]
                                WHERE [identifier]='AssetParentFormPlanning' AND [accessRight] in ('31')");

            // The second insert copies the same roles again with accessType forced to 'System',
            // whatever the source row's accessType was.
            SqlQueryCommand.Add(@"INSERT INTO Permission([role], [accessType], [identifier], [accessRight])
                                SELECT DISTINCT [role], 'System' as [accessType], 'FairValue' as [identifier], [accessRight] FROM [Permission]
                                WHERE [identifier]='AssetParentFormPlanning' AND [accessRight] in ('31')");
        }

    }

    /// <summary>
    /// Sets the unit type to 'Each' on park active-area rows whose matching URR value is above
    /// zero, as one guarded SQL script.
    /// </summary>
    internal class PopulateParkActiveAreaUnitType : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("EA263602-014F-417E-8AA2-63576A2611F7"); }
        }

        public override string Description
        {
            get { return "Populate park active area unit type"; }
        }

        public PopulateParkActiveAreaUnitType()
        {
            IgnoreError = false;

            try
            {
                var queryBuilder = new System.Text.StringBuilder();
                // Each UPDATE sits inside its own IF EXISTS on its column, so either column can be
                // missing without stopping the other block.
                queryBuilder.AppendLine("IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'ParkActiveAreas' and COLUMN_NAME='activeAreaUnitType')");
                queryBuilder.AppendLine("BEGIN");
                // The UPDATE is kept in a string and run with EXEC because SQL Server compiles the
                // whole batch first; a direct reference to a missing column would fail at compile
                // time even inside the IF.
                queryBuilder.AppendLine("DECLARE @UpdateActiveArea varchar(max)");
                // Append, not AppendLine, keeps the opening quote and the quoted statement on one
                // line of the script.
                queryBuilder.Append("SET @UpdateActiveArea = '");
                // The concatenation yields Update [ParkActiveAreas] SET [activeAreaUnitType] =
                // 'Each' WHERE [uniqueID] in (... [activeAreaURR] > 0), so rows whose URR is 0,
                // negative or NULL keep their value.
                queryBuilder.AppendLine("Update [ParkActiveAreas] SET [activeAreaUnitType] = ' + '''Each''' + '  WHERE [uniqueID] in (SELECT [uniqueID] From [ParkActiveAreas] WHERE [activeAreaURR] > 0)'");
                queryBuilder.AppendLine("EXEC (@UpdateActiveArea)");
                queryBuilder.AppendLine("END");
                queryBuilder.AppendLine("IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'ParkActiveAreas' and COLUMN_NAME='miscUnitType')");
                queryBuilder.AppendLine("BEGIN");
                // This uses a different variable name from the first block because both DECLAREs
                // share one batch, where a variable cannot be declared twice.
                queryBuilder.AppendLine("DECLARE @updateMisc varchar(max)");
                queryBuilder.Append("SET @updateMisc = '");
                // Same construction for miscUnitType, filtered on miscURR > 0.
                queryBuilder.AppendLine("Update [ParkActiveAreas] SET [miscUnitType] = ' + '''Each''' + ' WHERE [uniqueID] in (SELECT [uniqueID] FROM [ParkActiveAreas] WHERE [miscURR] > 0)'");
                queryBuilder.AppendLine("EXEC (@updateMisc)");
                queryBuilder.AppendLine("END");
                // Both blocks go in as one command, so they run as a single batch.
                SqlQueryCommand.Add(queryBuilder.ToString());
                
                
            }
            catch (Exception ex)
            {
                // A failure while building the script is logged, and the constructor still
                // completes with no command added.
                Logger.Error(ex);
            }
        }
    }
    
    /// <summary>
    /// IgnoreError is not set here; the ALTER to nullable float runs only when Taxation has an
    /// effectiveLife column.
    /// </summary>
    internal class ChangeEffectiveLifeDataType : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("4582A073-E20C-486D-95EB-A37FC15258F6"); }
        }

        public override string Description
        {
            get { return "Alter field datatype 'effectiveLife' for Taxation table."; }
        }

        public ChangeEffectiveLifeDataType()
        {
            SqlQueryCommand.Add(@"IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'Taxation' and COLUMN_NAME='effectiveLife')
				BEGIN
					ALTER TABLE Taxation ALTER COLUMN effectiveLife float null
				END");
        }
    }
}
