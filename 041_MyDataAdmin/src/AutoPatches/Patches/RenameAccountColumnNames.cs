/*
 * Renames misspelled or outdated columns with sp_rename, each guarded by INFORMATION_SCHEMA checks
 * so that a rerun, or a table without the old column, does nothing. When the target name already
 * exists, that column is dropped first, because sp_rename cannot give a column a name already used
 * in the table, and that column's data is lost. One patch also updates ComboBoxItems so the
 * traffic-count form's collection name matches the renamed column, and another replaces the
 * Buildings archive table through a PatchHelper command.
 */
using System;
using MyData.Components.Patch;
using MyData.Admin.Services;

namespace MyData.Admin.AutoPatches.Patches
{
    class RenameAccountColumnNames : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("FA37D8F8-EF57-4689-8B98-A3DE6CFE81AA"); }
        }

        public override string Description
        {
            get { return "Rename invalid spellings account field name."; }
        }

        public RenameAccountColumnNames()
        {
            // Trace: a table holding both accout and account ends with a single account column
            // containing accout's former values; a table with only account is left untouched.
            SqlQueryCommand.Add(@"IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'SealedRoads' and COLUMN_NAME='accout')
					BEGIN
                        IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'SealedRoads' and COLUMN_NAME='account')
                            ALTER TABLE SealedRoads DROP COLUMN account;
                        EXEC sp_rename 'SealedRoads.accout', 'account', 'COLUMN';
					END");
            // The same block repeats for the archive and IRIS tables as separate commands, so a
            // table lacking accout does not affect the others.
            SqlQueryCommand.Add(@"IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'SealedRoads_archived' and COLUMN_NAME='accout')
					BEGIN
                        IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'SealedRoads_archived' and COLUMN_NAME='account')
                            ALTER TABLE SealedRoads_archived DROP COLUMN account;
                        EXEC sp_rename 'SealedRoads_archived.accout', 'account', 'COLUMN';
					END");
            SqlQueryCommand.Add(@"IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'SealedRoadsIRIS' and COLUMN_NAME='accout')
					BEGIN
                        IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'SealedRoadsIRIS' and COLUMN_NAME='account')
                            ALTER TABLE SealedRoadsIRIS DROP COLUMN account;
                        EXEC sp_rename 'SealedRoadsIRIS.accout', 'account', 'COLUMN';
					END");
            SqlQueryCommand.Add(@"IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'SealedRoadsIRIS_archived' and COLUMN_NAME='accout')
					BEGIN
                        IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'SealedRoadsIRIS_archived' and COLUMN_NAME='account')
                            ALTER TABLE SealedRoadsIRIS_archived DROP COLUMN account;
                        EXEC sp_rename 'SealedRoadsIRIS_archived.accout', 'account', 'COLUMN';
					END");

        }
    }


    class RenameTrafficCountColumnNames : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("78CAFB29-7B61-4F4F-B16F-93078509C417"); }
        }

        public override string Description
        {
            get { return "Rename Counter Name & Counter Type field names."; }
        }

        public RenameTrafficCountColumnNames()
        {
            // TrafficCount gets two independent renames, assetName to counterName and assetType to
            // counterType, each dropping an existing target column first.
            SqlQueryCommand.Add(@"IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'TrafficCount' and COLUMN_NAME='assetName')
					BEGIN
					   IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'TrafficCount' and COLUMN_NAME='counterName')
                            ALTER TABLE TrafficCount DROP COLUMN counterName;
                        EXEC sp_rename 'TrafficCount.assetName', 'counterName', 'COLUMN';
					END");
            SqlQueryCommand.Add(@"IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'TrafficCount' and COLUMN_NAME='assetType')
					BEGIN
					   IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'TrafficCount' and COLUMN_NAME='counterType')
                            ALTER TABLE TrafficCount DROP COLUMN counterType;
                        EXEC sp_rename 'TrafficCount.assetType', 'counterType', 'COLUMN';
					END");
            // Moves the TrafficCountForm combo entries from collection assetTypeMDCB to
            // counterTypeMDCB, matching the assetType rename; rows for other forms are not
            // touched.
            SqlQueryCommand.Add(@"UPDATE [ComboBoxItems] SET [collectionName]='counterTypeMDCB' 
                    WHERE [parentFormName]='TrafficCountForm' AND [collectionName]='assetTypeMDCB'");
        }
    }

    class ReplaceBuildingsArchivedTable : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("e93d2f23-5af3-435f-8535-50345b722216"); }
        }

        public override string Description
        {
            get { return "Replace old Buildings Archived table with new table"; }
        }

        public ReplaceBuildingsArchivedTable()
        {
            IgnoreError = false;
            // If the helper throws while building the command, the error is logged and the patch
            // ends with no command queued.
            try
            {
                SqlQueryCommand.Add(PatchHelper.DropOldArchiveTableAndCreateNewArchiveTable("Buildings_archived"));
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }
        }
    }
}
