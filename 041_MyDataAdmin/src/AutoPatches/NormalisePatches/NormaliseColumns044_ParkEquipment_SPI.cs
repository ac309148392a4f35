/*
 * Fills play equipment SPI and Unit columns from legacy columns, then registers the distinct SPI
 * values as combo box items. Each copy runs only when its source column exists, and runs as
 * dynamic SQL so the batch still compiles where that column is absent. A helper stored procedure
 * is dropped, created, called once and dropped again, so these commands depend on being queued in
 * exactly this order.
 */
using System;
using System.Linq;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    class NormaliseColumns044_ParkEquipment_SPI : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("{9F8BB63B-CC5B-45FF-A22C-BC8767A9CC6B}");
            }
        }

        public override string Description
        {
            get
            {
                return "Normalise Columns 44 - Park Equipment: SPI Values";
            }
        }

        public NormaliseColumns044_ParkEquipment_SPI()
        {
            IgnoreError = false;

            // Only rows whose mainSPI is NULL or an empty string are filled, so values already set
            // are kept. The UPDATE is wrapped in EXEC because SQL Server resolves column names
            // when a batch compiles, and a plain reference to a missing totalCondition would fail
            // even inside the IF.
            SqlQueryCommand.Add(@"IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS
			                        where TABLE_NAME = 'PlayEquipment' and COLUMN_NAME='totalCondition')
			                        BEGIN
										DECLARE @STRSQL varchar(max)
                                        SET @STRSQL = 'UPDATE PlayEquipment SET [mainSPI] = [totalCondition] WHERE ISNULL([mainSPI],'''') = '''''
										EXEC(@STRSQL)
									    END ");

            // The archive table gets its own column check, since the live table having
            // totalCondition says nothing about this one.
            SqlQueryCommand.Add(@"IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS
			                        where TABLE_NAME = 'PlayEquipment_archived' and COLUMN_NAME='totalCondition')
			                        BEGIN
										DECLARE @STRSQL varchar(max)
                                        SET @STRSQL = 'UPDATE PlayEquipment_archived SET [mainSPI] = [totalCondition] WHERE ISNULL([mainSPI],'''') = '''''
										EXEC(@STRSQL)
									    END ");


            // The guard tests only dimensionsQuantity. ISNULL(...,0) > 0 skips NULL, zero and
            // negative values, so a quantity of 5 sets Unit to 5 while NULL leaves Unit unchanged.
            SqlQueryCommand.Add(@"IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS
                                     where TABLE_NAME = 'PlayEquipment_archived' and COLUMN_NAME='dimensionsQuantity')
                                         BEGIN
                                             DECLARE @STRSQL varchar(max)
                                             SET @STRSQL = 'UPDATE PlayEquipment_archived SET [Unit] = [dimensionsQuantity] WHERE ISNULL([dimensionsQuantity],0) > 0'
                                             EXEC(@STRSQL)
                                         END ");
            


            // Dropped first so the CREATE below succeeds even when the procedure is left over from
            // an earlier run.
            SqlQueryCommand.Add(
               @"IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InsertMissingComboItems]') AND type in (N'P', N'PC'))
                                DROP PROCEDURE [dbo].[InsertMissingComboItems]");

            // Queued alone because CREATE PROCEDURE must be the only statement in its batch. The
            // field is the collection name without 'global' and 'MDCB', so 'mainSPIMDCB' gives
            // 'mainSPI'. An empty parent form becomes '-1', and any empty input returns 0 without
            // inserting. The built INSERT takes distinct non-empty field values, trims them and
            // left-joins them to ComboBoxItems of the same parent form, matching value and
            // collection with LIKE. Only unmatched values are added, and then it returns 1.
            SqlQueryCommand.Add(
                    @"-- =============================================
                                    -- Author:		<Jdoe>
                                    -- Create date: <2013>
                                    -- Description:	<Inserts missing comboitems based on a selction from datatable>
                                    -- =============================================
                                    CREATE PROCEDURE [dbo].[InsertMissingComboItems] 
	                                    -- Add the parameters for the stored procedure here
	                                   -- @ParentCategory varchar(254) = ''
	                                   -- ,@collectionName varchar(254) = ''
	                                   -- ,@parentFormName varchar(254) = '-1'
                                        @ParentCategory varchar(254)
	                                    ,@collectionName varchar(254)
	                                    ,@parentFormName varchar(254)
	
                                    AS
                                    BEGIN
	                                    -- SET NOCOUNT ON added to prevent extra result sets from
	                                    -- interfering with SELECT statements.
	                                    SET NOCOUNT ON;
	                                    --FOR SQL 2005
                                        IF (@parentFormName = '')
                                            SET @parentFormName = '-1'

	                                    DECLARE @STRSQL varchar(max),@fieldName varchar(254)
                                        SET @STRSQL = ''
	                                    SET @fieldName = replace(replace(@collectionName,'global',''),'MDCB','')
    
                                        IF (@ParentCategory = '' OR @collectionName ='' OR @fieldName = '')
		                                    RETURN 0
	
	                                    SET @STRSQL = 'INSERT INTO [dbo].[ComboBoxItems]
                                               ([collectionName]
                                               ,[parentFormName]
                                               ,[itemValue])
    
			                                     SELECT        cbo.collectionName2, '''+ @parentFormName  + ''' AS pf, LTRIM(RTRIM(cbo.itemValue))
		                                    FROM            (SELECT DISTINCT   ''' + @collectionName + ''' as collectionName2, '''+ @parentFormName  + ''' as parentFormName, [' + @fieldName + '] as itemValue
				                                                                              FROM            dbo.['+ @ParentCategory  + ']
				                                                                              WHERE        (isnull([' + @fieldName + '],'''') <> '''')) AS cbo LEFT OUTER JOIN
					                                                                             (SELECT        collectionName, parentFormName, itemValue
					                                                                               FROM            dbo.ComboBoxItems AS ComboBoxItems_1
					                                                                               WHERE        (parentFormName = '''+ @parentFormName  + ''')) AS cb2 ON LTRIM(RTRIM(cbo.itemValue)) LIKE LTRIM(RTRIM(cb2.itemValue)) AND cbo.collectionName2 LIKE cb2.collectionName
		                                    WHERE        (cb2.itemValue IS NULL )'
	                                        EXEC(@STRSQL)
	                                    RETURN 1
                                    END");
            // Trims stored mainSPI values so they equal the trimmed item values added next. NULL
            // rows are skipped.
            SqlQueryCommand.Add("UPDATE [PlayEquipment] SET [mainSPI] = RTRIM(LTRIM(ISNULL([mainSPI],''))) WHERE [mainSPI] IS NOT NULL ");

            // Reads PlayEquipment.mainSPI and adds the missing values under collection
            // 'mainSPIMDCB' with parent form 'PlayEquipment'. @RC is 1 here, since no argument is
            // empty.
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'PlayEquipment','mainSPIMDCB','PlayEquipment'");

            // Drops the helper again after its single call.
            SqlQueryCommand.Add(
               @"IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InsertMissingComboItems]') AND type in (N'P', N'PC'))
                                DROP PROCEDURE [dbo].[InsertMissingComboItems]");
        }
    }
}
