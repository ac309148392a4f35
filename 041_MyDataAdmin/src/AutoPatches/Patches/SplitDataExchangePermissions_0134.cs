/*
 * Splits the single AssetCategoryDataExchange permission into AssetCategoryDataExchange_Import and
 * AssetCategoryDataExchange_Export rows for each role and access type that holds it. It also
 * carries CategoryConfig's ClientAllowDataExchange flag over to separate import and export
 * columns, then drops the old column. Both steps are SQL commands added in the constructor,
 * permissions first.
 */
using MyData.Components.Patch;
using System;
using System.Linq;

namespace MyData.Admin.AutoPatches.Patches
{
    public class SplitDataExchangePermissions_0134 : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("4cfee0ed-e175-4913-88c6-db31172cddf2"); }
        }

        public override string Description
        {
            get { return "Adding Data exchange Import & Export permissions for user and migrating old data-exchange permission values respectively."; }
        }

        public SplitDataExchangePermissions_0134()
        {
            // Snapshots the old permission rows into a table variable and clamps accessRight to
            // 31, 16 or 0: 40 becomes 31, 23 becomes 16, and 10 or NULL becomes 0. A cursor then
            // walks that snapshot, so its deletes from Permission do not change the rows it
            // visits. For each row it inserts an _Import and an _Export permission with the
            // clamped right, unless a row with the same role, access type, identifier and right
            // already exists. It then deletes the old row whose right equals the clamped value.
            base.SqlQueryCommand.Add(@"DECLARE @permissionTable TABLE([role] [varchar](254) NOT NULL,
[accessType] [varchar](254) NOT NULL,
[identifier] [varchar](254) NOT NULL,
[accessRight] [int] NULL)

INSERT INTO @permissionTable
SELECT [role], 
[accessType], 
[identifier], 
CASE 			
	WHEN [accessRight] >= 31 THEN 31
	WHEN [accessRight] >= 16 THEN 16
	ELSE 0
END as [accessRight] from Permission 
where [identifier] ='AssetCategoryDataExchange'

DECLARE @role [varchar](254), @accessType [varchar](254), @identifier [varchar](254), @accessRight [int]
DECLARE @recordCount int

DECLARE updatePermissionCursor CURSOR FOR
SELECT [role], [accessType], [identifier], [accessRight] from @permissionTable 

OPEN updatePermissionCursor
FETCH NEXT from updatePermissionCursor into @role, @accessType, @identifier, @accessRight
WHILE @@FETCH_STATUS = 0
BEGIN
	DECLARE @exchangeImportIdentifier varchar(254)
	SET @exchangeImportIdentifier = @identifier + '_Import'	
	SET @recordCount = 0
	
	SELECT @recordCount = COUNT(*) FROM Permission WHERE [role] = @role AND [accessType] = @accessType AND [identifier]= @exchangeImportIdentifier AND [accessRight] = @accessRight		
	IF(@recordCount = 0)
	BEGIN
		INSERT INTO Permission([role], [accessType], [identifier], [accessRight])
		VALUES(@role, @accessType, @exchangeImportIdentifier, @accessRight)
	END  	
	
	DECLARE @exchangeExportIdentifier varchar(254)
	SET @exchangeExportIdentifier = @identifier + '_Export'
	SET @recordCount = 0
			
	SELECT @recordCount = COUNT(*) FROM Permission WHERE [role] = @role AND [accessType] = @accessType AND [identifier]= @exchangeExportIdentifier AND [accessRight] = @accessRight		
	IF(@recordCount = 0)
	BEGIN
		INSERT INTO Permission([role], [accessType], [identifier], [accessRight])
		VALUES(@role, @accessType, @exchangeExportIdentifier, @accessRight)
	END
	
	DELETE FROM Permission where [role] = @role AND [accessType] = @accessType AND [identifier] ='AssetCategoryDataExchange' AND [accessRight] = @accessRight
	
	FETCH NEXT from updatePermissionCursor into @role, @accessType, @identifier, @accessRight
END
CLOSE updatePermissionCursor
DEALLOCATE updatePermissionCursor");
            // Runs only while ClientAllowDataExchange still exists and at least one of the new
            // columns does; dropping the old column afterwards makes a rerun find nothing to do.
            // The statements go through EXEC so the batch compiles even where those columns are
            // absent.
            base.SqlQueryCommand.Add(@"IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'CategoryConfig' and COLUMN_NAME='ClientAllowDataExchange')
BEGIN
	IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'CategoryConfig' and COLUMN_NAME in('ClientAllowDataExchangeImport', 'ClientAllowDataExchangeExport'))
	BEGIN	
		EXEC('UPDATE CategoryConfig SET ClientAllowDataExchangeImport = ClientAllowDataExchange')
		EXEC('UPDATE CategoryConfig SET ClientAllowDataExchangeExport = ClientAllowDataExchange')
		EXEC('ALTER TABLE [CategoryConfig] DROP COLUMN ClientAllowDataExchange')		
	END
END");
        }
    }
}
