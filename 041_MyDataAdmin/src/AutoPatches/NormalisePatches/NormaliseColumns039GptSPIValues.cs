/*
 * Copies the older GPT_archived pitLength and pitCond values into mainUnit and mainSPI, then trims
 * GPT.mainSPI and seeds the mainSPIMDCB combo collection from it. Commands run in queue order: the
 * two copies, then a drop and create of the temporary InsertMissingComboItems procedure, the trim,
 * one call and a final drop. The procedure text is the same as in
 * NormaliseColumns036_Riskcomboboxes, which drops it when done, so it is recreated here.
 */
namespace MyData.Admin.AutoPatches.NormalisePatches
{
    using System;
    using MyData.Components.Patch;

    class NormaliseColumns039GptSPIValues : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("{6139FB47-799C-403E-BE86-F08D23D5F97A}"); }
        }

        public override string Description
        {
            get { return "Normalise Columns 39 - GPT: SPI Values"; }
        }

        public NormaliseColumns039GptSPIValues()
        {
            // Each copy is wrapped in IF EXISTS on the source column and run through EXEC of a
            // string. A plain UPDATE naming pitLength or pitCond would fail to compile where that
            // column is absent, while the dynamic text is only compiled when its branch runs.
            // mainUnit takes only positive pitLength values, with null counting as 0. mainSPI
            // takes only non-empty pitCond text, so other rows keep their values.
            IgnoreError = false;
            //mainUnit
            SqlQueryCommand.Add(@"IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS
			                        where TABLE_NAME = 'GPT_archived' and COLUMN_NAME='pitLength')
				                        BEGIN
											DECLARE @STRSQL varchar(max)
                                            SET @STRSQL = 'UPDATE GPT_archived SET [mainUnit] = [pitLength] WHERE ISNULL([pitLength],0) > 0'
											EXEC(@STRSQL)
										END ");

            //mainSPI
            SqlQueryCommand.Add(@"IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS
			                        where TABLE_NAME = 'GPT_archived' and COLUMN_NAME='pitCond')
				                        BEGIN
											DECLARE @STRSQL varchar(max)
                                            SET @STRSQL = 'UPDATE GPT_archived SET [mainSPI] = [pitCond] WHERE ISNULL([pitCond],'''') <> '''''
											EXEC(@STRSQL)
										END ");
            //LIST - combos

            SqlQueryCommand.Add(@"IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InsertMissingComboItems]') AND type in (N'P', N'PC'))
                                DROP PROCEDURE [dbo].[InsertMissingComboItems]");

            // Created after the drop above, so CREATE PROCEDURE works on a rerun. Given
            // 'mainSPIMDCB', it strips 'MDCB', reads [mainSPI] from GPT and inserts the trimmed
            // distinct non-empty values not yet listed for form 'GPT'.
            SqlQueryCommand.Add(@"-- =============================================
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

            //normalise mainSPI
            SqlQueryCommand.Add(@"UPDATE [GPT] SET [mainSPI] = RTRIM(LTRIM(ISNULL([mainSPI],''))) WHERE [mainSPI] IS NOT NULL ");

            // Runs after the trim so stored values and inserted items match. A return code of 1
            // means the insert ran; 0 means an argument was empty. Only GPT is read here, so
            // mainSPI values copied into GPT_archived above are not added to the collection.
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'GPT','mainSPIMDCB','GPT'");

            //Delete stored procedure
            SqlQueryCommand.Add(@"IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InsertMissingComboItems]') AND type in (N'P', N'PC'))
                                DROP PROCEDURE [dbo].[InsertMissingComboItems]");

        }
    }
}
