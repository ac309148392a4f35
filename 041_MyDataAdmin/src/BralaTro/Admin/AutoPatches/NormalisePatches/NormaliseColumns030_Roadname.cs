/*
 * Trims the roadName column in a long list of asset tables and adds to ComboBoxItems any road
 * names it does not yet hold. The constructor runs no SQL; it only queues SQL text in
 * SqlQueryCommand, in the order the text is meant to run. That order is: drop any leftover
 * InsertMissingComboItems procedure, create it afresh, then, for each table, trim roadName and
 * call the procedure, and finally drop the procedure again. Each table's UPDATE comes before its
 * procedure call because the call reads the values the UPDATE has just trimmed. ID and Description
 * return constants, so every instance describes the same patch.
 */
using System;
using System.Linq;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    /// <summary>
    /// Everything this patch does is fixed at construction. Nothing is passed in, and the queued
    /// commands are the same for every instance, so any two instances carry identical command
    /// lists.
    /// </summary>
    class NormaliseColumns030_Roadname : SqlPatch
    {
        /// <summary>
        /// The getter builds a new Guid from the same constant string on each read, so every
        /// instance and every call give equal values. Editing the string turns this into a
        /// different identifier.
        /// </summary>
        public override Guid ID
        {
            // The Guid(string) constructor accepts this braced, hyphenated form. A malformed
            // string here would throw FormatException on every read of ID, not once at load.
            get { return new Guid("{C41ADC1B-7D47-4CF9-A4D4-3209578DC4BC}"); }
        }

        /// <summary>
        /// Constant text giving the step number and the column this patch works on, in step with
        /// the class name.
        /// </summary>
        public override string Description
        {
            get { return "Normalise Columns 30 - Roadname"; }
        }
        
        /// <summary>
        /// Only sets IgnoreError and appends to SqlQueryCommand. A new table must get both its
        /// UPDATE and its procedure call, placed together after the CREATE and before the closing
        /// DROP.
        /// </summary>
        public NormaliseColumns030_Roadname()
        {
            // This inherited SqlPatch flag is set before any command is queued. It bears on this
            // list because a listed table that lacks a roadName column, or does not exist, makes
            // both its UPDATE and the procedure's dynamic INSERT raise errors.
            IgnoreError = true;
            // Drops any procedure of this name left behind, so the CREATE that follows does not
            // fail on an existing object. Types P and PC cover both a T-SQL and a CLR procedure
            // with that name.
            SqlQueryCommand.Add(@"IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InsertMissingComboItems]') AND type in (N'P', N'PC'))
                                DROP PROCEDURE [dbo].[InsertMissingComboItems]"
                                );
            // SQL Server requires CREATE PROCEDURE to be the first statement in its batch, which
            // is why it is a separate command from the DROP. The procedure derives the column name
            // by deleting 'global' and 'MDCB' from collectionName, so 'globalroadName' gives
            // 'roadName'. It turns an empty parentFormName into '-1'. It returns 0 before building
            // any SQL when the table, the collection or the derived column is empty; a collection
            // of just 'global' would therefore return 0. Otherwise it runs the built INSERT and
            // returns 1.
            SqlQueryCommand.Add(@"-- =============================================
                                    -- Author:		<Jsmith>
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
                                    END"
                                );

            // Trims leading and trailing spaces from every non-null roadName in Artworks. Because
            // of the WHERE clause, NULLs stay NULL, while a value made only of spaces becomes an
            // empty string. The procedure's isnull(...,'') <> '' filter skips both kinds, so no
            // blank choice is added.
            SqlQueryCommand.Add(@"UPDATE [Artworks] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            // With these arguments the built statement selects DISTINCT 'globalroadName', '-1',
            // [roadName] FROM dbo.[Artworks] WHERE isnull([roadName],'') <> ''. It left-joins that
            // selection to the ComboBoxItems rows whose parentFormName is '-1' and inserts only
            // the rows with no match. @RC receives the return value, but nothing later in the
            // batch reads it.
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Artworks','globalroadName','-1'"
                            );

            // Why the UPDATE must run first: the procedure's DISTINCT works on raw values and only
            // trims as it inserts. With untrimmed data, ' Bell St' and 'Bell St' would pass
            // DISTINCT as two rows and both be inserted as 'Bell St'. Trimming first leaves a
            // single row.
            SqlQueryCommand.Add(@"UPDATE [Bridges] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            // Matching against ComboBoxItems uses LIKE on trimmed values rather than =, so % or _
            // in a stored itemValue act as wildcards. For example, a stored 'Br_dge Rd' counts as
            // a match for 'Bridge Rd', and that road is not added.
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Bridges','globalroadName','-1'"
                            );

            // Every table passes the same collection, 'globalroadName', and the same form, '-1'. A
            // name already inserted while handling Artworks or Bridges therefore matches here and
            // is not added again for Buildings. Across the whole list this adds at most one row
            // per distinct trimmed road name not already present.
            SqlQueryCommand.Add(@"UPDATE [Buildings] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Buildings','globalroadName','-1'"
                            );

            // For values without LIKE pattern characters, running this pair a second time changes
            // nothing. The values are already trimmed, and each non-empty one now has a matching
            // ComboBoxItems row, so the INSERT selects no rows.
            SqlQueryCommand.Add(@"UPDATE [BuildingsFunctionalSpaces] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            // The table name goes into the dynamic SQL as dbo.[BuildingsFunctionalSpaces] and the
            // column as [roadName]. The names passed here must therefore name real objects
            // exactly; the procedure checks only that they are not empty.
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'BuildingsFunctionalSpaces','globalroadName','-1'"
                            );

            // A listed table without a roadName column makes this UPDATE fail with an
            // invalid-column error. The call below fails the same way inside EXEC. Every other
            // table's commands are separate entries in the list.
            SqlQueryCommand.Add(@"UPDATE [BuildingsInfrastructure] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            // The procedure returns 0 only when an argument is empty or the collection name
            // reduces to nothing after the two deletions. None of these constant arguments is
            // empty, so a call that completes returns 1.
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'BuildingsInfrastructure','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [BuildingsMarketValue] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'BuildingsMarketValue','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [BuildingsPlantAndEquipment] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'BuildingsPlantAndEquipment','globalroadName','-1'"
                            );

            // LTRIM and RTRIM without a second argument strip only space characters. A roadName
            // ending in a tab or line break keeps it and stays distinct from the same name without
            // it.
            SqlQueryCommand.Add(@"UPDATE [BusShelters] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'BusShelters','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [BusStop] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'BusStop','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [CarParks] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            // EXEC(@STRSQL) runs in its own scope and cannot see the procedure's variables. That
            // is why the table, column, collection and form values are concatenated into the
            // statement text; the tripled quotes put each value inside quotes in that text.
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'CarParks','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [Civil] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Civil','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [Conduit] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Conduit','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [Creeks] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Creeks','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [Culverts] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Culverts','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [Drains] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Drains','globalroadName','-1'"
                            );

            // Both DISTINCT and the LIKE match follow the database collation. Under a
            // case-insensitive collation, 'MAIN ST' and 'Main St' count as one name and only the
            // first seen is kept. Under a case-sensitive one, both are added.
            SqlQueryCommand.Add(@"UPDATE [ElectricalComponants] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'ElectricalComponants','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [EquipmentAndFurniture] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'EquipmentAndFurniture','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [EquipmentAndPlant] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'EquipmentAndPlant','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [EquipmentRoads] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'EquipmentRoads','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [EquipmentSewerage] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'EquipmentSewerage','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [EquipmentWater] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'EquipmentWater','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [Fleet] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Fleet','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [FleetPlantAndEquipment] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'FleetPlantAndEquipment','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [Footpaths] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Footpaths','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [GPT] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            // The row inserted stores the full collection argument, 'globalroadName', in
            // collectionName, not the derived column name 'roadName'. Later matching compares
            // against that same full string.
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'GPT','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [InfiltrationDevice] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'InfiltrationDevice','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [IntersectionRoads] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'IntersectionRoads','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [Irrigation] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Irrigation','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [Kerbs] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Kerbs','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [KerbsAndPits] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'KerbsAndPits','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [Lagoon] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Lagoon','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [Land] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Land','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [LandfillCells] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'LandfillCells','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [Leveebanks] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Leveebanks','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [Mechanical] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Mechanical','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [MunicipalHeritage] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            // '-1' is passed explicitly. An empty string would be turned into the same '-1' inside
            // the procedure, so either form reaches the same ComboBoxItems rows.
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'MunicipalHeritage','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [OpenDrains] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'OpenDrains','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [OpenSpaceFurniture] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'OpenSpaceFurniture','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [OtherStructures] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'OtherStructures','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [Parks] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Parks','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [Pathways] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Pathways','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [Pits] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Pits','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [PlayEquipment] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            // A ComboBoxItems row whose itemValue is NULL never matches, because LIKE against NULL
            // is not true. The INSERT detects unmatched rows by cb2.itemValue IS NULL after the
            // LEFT OUTER JOIN.
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'PlayEquipment','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [Playgrounds] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Playgrounds','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [Property] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Property','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [Riverbanks] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Riverbanks','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [SealedElementsIRIS] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'SealedElementsIRIS','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [SealedRoads] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'SealedRoads','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [SealedRoadsIRIS] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'SealedRoadsIRIS','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [Sewerage] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Sewerage','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [SewerageEquipmentAndCivil] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'SewerageEquipmentAndCivil','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [SewerageLowPressure] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'SewerageLowPressure','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [SeweragePumps] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'SeweragePumps','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [SewerageRising] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'SewerageRising','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [SewerManholes] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'SewerManholes','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [SewerPlantAndEquipment] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'SewerPlantAndEquipment','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [SewerServices] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            // The procedure's parameters are varchar(254), and SQL Server cuts a longer argument
            // to that length when the procedure is called. A longer table name added to this list
            // would reach the dynamic SQL shortened.
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'SewerServices','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [SewerTreatFacility] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'SewerTreatFacility','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [SewerTreatmentSystems] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'SewerTreatmentSystems','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [Signals] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Signals','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [Signs] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Signs','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [StorageStructure] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'StorageStructure','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [StreetFurniture] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'StreetFurniture','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [StreetLighting] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'StreetLighting','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [StreetTrees] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'StreetTrees','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [Structures] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Structures','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [SWPropertyConnection] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'SWPropertyConnection','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [UnsealedRoads] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            // The DISTINCT list includes two constant columns, so only itemValue varies. The
            // result is one row per distinct non-empty roadName in the table.
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'UnsealedRoads','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [WaterDams] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'WaterDams','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [WaterEquipmentAndCivil] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'WaterEquipmentAndCivil','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [WaterMains] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'WaterMains','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [WaterManholes] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'WaterManholes','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [WaterMetersAndService] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'WaterMetersAndService','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [WaterPlantAndEquipment] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'WaterPlantAndEquipment','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [WaterReservoirs] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'WaterReservoirs','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [WaterTreatFacility] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'WaterTreatFacility','globalroadName','-1'"
                            );

            SqlQueryCommand.Add(@"UPDATE [WaterTreatmentSystems] SET [roadName] = RTRIM(LTRIM(ISNULL([roadName],''))) WHERE [roadName] IS NOT NULL "
                                );
            // This is the last table pair. The DROP below must stay after it, because every call
            // above needs the procedure to exist.
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'WaterTreatmentSystems','globalroadName','-1'"
                            );

            // Removes the procedure once all tables are done, so the patch leaves no procedure
            // behind. The DROP at the start still matters, since a run that stops before reaching
            // this line leaves the procedure in place.
            SqlQueryCommand.Add(@"IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InsertMissingComboItems]') AND type in (N'P', N'PC'))
                                DROP PROCEDURE [dbo].[InsertMissingComboItems]"
                                );


        }

    }
}
