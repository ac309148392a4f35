/*
 * Defines a database patch that tidies the roadType column across a long list of asset tables and
 * gathers that column's distinct values into the shared ComboBoxItems list. The constructor only
 * queues SQL text. It first drops and recreates a helper stored procedure. Then, for each table,
 * it queues a trim UPDATE followed by a call to that procedure, and at the end it drops the
 * procedure again. The procedure builds a dynamic INSERT ... SELECT that copies each non-empty
 * value not yet listed for the given collection name and parent form. The ID and Description
 * overrides give the SqlPatch base the patch's identity and label.
 */
using System;
using System.Linq;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    /// <summary>
    /// Holds no state of its own; everything it does is fixed at construction, when command strings
    /// are appended to the inherited SqlQueryCommand list.
    /// </summary>
    class NormaliseColumns031_RoadType : SqlPatch
    {
        /// <summary>
        /// A new Guid is built from the same literal on every read, so the value returned is always
        /// equal. Editing the literal gives the patch a different identity.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("{F9FCE13B-2F71-44F8-BECD-1687BA0A8E3F}"); }
        }

        /// <summary>
        /// Fixed human-readable label paired with the ID; nothing in this class reads it.
        /// </summary>
        public override string Description
        {
            get { return "Normalise Columns 31 - Roadtype"; }
        }

        /// <summary>
        /// No SQL runs here; the constructor only appends strings, so constructing the object
        /// leaves the database untouched until the queued list is executed. The order of the Add
        /// calls matters if the list runs in sequence: drop the old procedure, create it, trim and
        /// collect each table, then drop the procedure. Moving a procedure call above the CREATE
        /// entry would leave the call with nothing to execute.
        /// </summary>
        public NormaliseColumns031_RoadType()
        {
            // IgnoreError is switched on before any command is queued; how a failing command is
            // then treated is decided by the SqlPatch base, not by this class.
            IgnoreError = true;
            
            // CREATE PROCEDURE fails when the name is already taken, so any leftover copy is
            // removed first. The IF EXISTS test limits the drop to a T-SQL procedure ('P') or CLR
            // procedure ('PC') of that name, so on a database without it this entry does nothing.
            SqlQueryCommand.Add(@"IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InsertMissingComboItems]') AND type in (N'P', N'PC'))
                                DROP PROCEDURE [dbo].[InsertMissingComboItems]");

            // Kept as its own entry because CREATE PROCEDURE must be the only statement in its
            // batch. An empty @parentFormName becomes '-1'. @fieldName is @collectionName with
            // 'global' and 'MDCB' removed, so 'globalroadType' yields 'roadType'. If the category,
            // the collection or the derived field is empty, it returns 0 and changes nothing.
            // Otherwise it selects DISTINCT non-empty values of that column from
            // dbo.[@ParentCategory]. It left-joins them to existing ComboBoxItems rows for the
            // same parent form, inserts only the unmatched values, trimmed, and returns 1.
            SqlQueryCommand.Add(@"-- =============================================
                                    -- Author:		<jdoe>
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

            // Trimming runs before the collection step so that padded variants become one value.
            // For example, 'Local ' and ' Local' both become 'Local', and the procedure's DISTINCT
            // then yields a single row. Null values are excluded by the WHERE and stay null. A
            // value made only of spaces becomes an empty string, which the procedure's <> ''
            // filter skips.
            SqlQueryCommand.Add(@"UPDATE [Artworks] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            // The three arguments fill @ParentCategory, @collectionName and @parentFormName in
            // order. Traced through the procedure, 'Artworks' with 'globalroadType' reads the
            // column dbo.[Artworks].[roadType]. New rows are written with collectionName
            // 'globalroadType' and parentFormName '-1'.
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Artworks','globalroadType','-1'");            
            // Every table below passes the same collection name and parent form, so all of them
            // feed one shared list. Earlier calls have already inserted their values, and the
            // procedure's join checks against those rows. A value found in both Artworks and
            // Bridges is therefore inserted once, by Artworks, and skipped here.
            SqlQueryCommand.Add(@"UPDATE [Bridges] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            // The match against existing items trims both sides and compares with LIKE on value
            // and collection name. Under a case-insensitive collation, 'local' here is treated as
            // already present when 'Local' was inserted earlier. Characters such as % or _ in a
            // stored value act as LIKE patterns rather than literal text.
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Bridges','globalroadType','-1'");            
            // The table name appears twice in each pair, once in the UPDATE and once as the
            // procedure argument. Both must name the same table, or the trimmed table and the one
            // read for new items will differ.
            SqlQueryCommand.Add(@"UPDATE [Buildings] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Buildings','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [BuildingsFunctionalSpaces] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            // The procedure wraps the category argument in dbo.[...], so the argument is the bare
            // table name without brackets or schema, exactly as written here.
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'BuildingsFunctionalSpaces','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [BuildingsInfrastructure] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'BuildingsInfrastructure','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [BuildingsMarketValue] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'BuildingsMarketValue','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [BuildingsPlantAndEquipment] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'BuildingsPlantAndEquipment','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [BusShelters] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'BusShelters','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [BusStop] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'BusStop','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [CarParks] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'CarParks','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [Civil] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Civil','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [Conduit] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Conduit','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [Creeks] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Creeks','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [Culverts] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Culverts','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [Drains] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Drains','globalroadType','-1'");            
            // Each pair handles one table. Adding another table means appending both its trim
            // UPDATE and its procedure call before the final DROP entry.
            SqlQueryCommand.Add(@"UPDATE [ElectricalComponants] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'ElectricalComponants','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [EquipmentAndFurniture] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'EquipmentAndFurniture','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [EquipmentAndPlant] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'EquipmentAndPlant','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [EquipmentRoads] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'EquipmentRoads','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [EquipmentSewerage] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'EquipmentSewerage','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [EquipmentWater] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'EquipmentWater','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [Fleet] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Fleet','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [FleetPlantAndEquipment] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'FleetPlantAndEquipment','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [Footpaths] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Footpaths','globalroadType','-1'");            
            // Every one of these UPDATE and procedure call entries names its table and the
            // roadType column explicitly. A table without that column makes both entries fail when
            // they run.
            SqlQueryCommand.Add(@"UPDATE [GPT] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'GPT','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [InfiltrationDevice] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'InfiltrationDevice','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [IntersectionRoads] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'IntersectionRoads','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [Irrigation] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Irrigation','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [Kerbs] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Kerbs','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [KerbsAndPits] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'KerbsAndPits','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [Lagoon] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Lagoon','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [Land] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Land','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [LandfillCells] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'LandfillCells','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [Leveebanks] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Leveebanks','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [Mechanical] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Mechanical','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [MunicipalHeritage] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'MunicipalHeritage','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [OpenDrains] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'OpenDrains','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [OpenSpaceFurniture] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'OpenSpaceFurniture','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [OtherStructures] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'OtherStructures','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [Parks] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Parks','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [Pathways] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Pathways','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [Pits] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Pits','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [PlayEquipment] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'PlayEquipment','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [Playgrounds] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Playgrounds','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [Property] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Property','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [Riverbanks] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Riverbanks','globalroadType','-1'");            
            // Each call string declares its own @RC, so each entry is complete on its own and does
            // not depend on a variable from an earlier command.
            SqlQueryCommand.Add(@"UPDATE [SealedElementsIRIS] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'SealedElementsIRIS','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [SealedRoads] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'SealedRoads','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [SealedRoadsIRIS] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'SealedRoadsIRIS','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [Sewerage] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Sewerage','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [SewerageEquipmentAndCivil] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'SewerageEquipmentAndCivil','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [SewerageLowPressure] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'SewerageLowPressure','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [SeweragePumps] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'SeweragePumps','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [SewerageRising] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'SewerageRising','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [SewerManholes] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'SewerManholes','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [SewerPlantAndEquipment] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'SewerPlantAndEquipment','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [SewerServices] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'SewerServices','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [SewerTreatFacility] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'SewerTreatFacility','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [SewerTreatmentSystems] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'SewerTreatmentSystems','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [Signals] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Signals','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [Signs] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Signs','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [StorageStructure] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'StorageStructure','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [StreetFurniture] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'StreetFurniture','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [StreetLighting] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'StreetLighting','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [StreetTrees] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'StreetTrees','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [Structures] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Structures','globalroadType','-1'");            
            // The parent form argument is always the literal '-1' in these calls. That is the same
            // value the procedure substitutes for an empty string, so passing '' would produce the
            // same rows.
            SqlQueryCommand.Add(@"UPDATE [SWPropertyConnection] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'SWPropertyConnection','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [UnsealedRoads] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'UnsealedRoads','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [WaterDams] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'WaterDams','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [WaterEquipmentAndCivil] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'WaterEquipmentAndCivil','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [WaterMains] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'WaterMains','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [WaterManholes] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'WaterManholes','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [WaterMetersAndService] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'WaterMetersAndService','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [WaterPlantAndEquipment] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'WaterPlantAndEquipment','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [WaterReservoirs] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'WaterReservoirs','globalroadType','-1'");            
            SqlQueryCommand.Add(@"UPDATE [WaterTreatFacility] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'WaterTreatFacility','globalroadType','-1'");            
            // Running the whole list a second time inserts nothing new for values already
            // collected, because the left join finds them and the IS NULL filter drops them. The
            // trim UPDATE simply rewrites values that are already trimmed.
            SqlQueryCommand.Add(@"UPDATE [WaterTreatmentSystems] SET [roadType] = RTRIM(LTRIM(ISNULL([roadType],''))) WHERE [roadType] IS NOT NULL ");
            // After this last call, the shared 'globalroadType' list holds every distinct trimmed
            // roadType found across all the tables above, plus whatever it held before.
            SqlQueryCommand.Add(@"DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'WaterTreatmentSystems','globalroadType','-1'");
            // Removes the helper procedure so it is not left in the schema once the patch's
            // commands have run. The same IF EXISTS guard as the first entry makes this a no-op if
            // the procedure is already gone.
            SqlQueryCommand.Add(@"IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InsertMissingComboItems]') AND type in (N'P', N'PC'))
                                DROP PROCEDURE [dbo].[InsertMissingComboItems]");
        }

    }
}
