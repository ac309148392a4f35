/*
 * Queues T-SQL statements that trim the Postcode column in a fixed list of asset tables. For each
 * table, it then adds every distinct postcode not yet listed to ComboBoxItems, under the
 * collection 'globalPostcode' with parent form '-1'. The constructor does no database work itself;
 * it only appends strings to the inherited SqlQueryCommand list, in the order the steps depend on.
 * A helper stored procedure, InsertMissingComboItems, is dropped if present, created, called once
 * per table right after that table's UPDATE, and dropped again as the last step. ID and
 * Description return fixed values for this patch.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    /// <summary>
    /// Fills in what this SqlPatch subclass supplies: a fixed ID, a fixed Description and the
    /// ordered command list built in the constructor. It declares no fields of its own, so every
    /// instance queues the same statements.
    /// </summary>
    class NormaliseColumns029_Postcode2 : SqlPatch
    {
        /// <summary>
        /// Returns the same GUID value on every get; a new Guid struct is parsed from the literal
        /// each time, so results compare equal by value. Editing the literal changes the value this
        /// property reports for the patch.
        /// </summary>
        public override Guid ID
        {
            // The Guid(string) constructor accepts the braced 32-hex-digit form used here; a
            // malformed literal would throw FormatException on each get rather than failing at
            // compile time.
            get { return new Guid("{2E6386F9-9029-4956-AD2B-73ECBC1818D0}"); }
        }

        public override string Description
        {
            // Returned unchanged on every call; it is a label only and plays no part in the SQL
            // queued below.
            get { return "Normalise Columns 29 - Post code"; }
        }

        /// <summary>
        /// Builds the whole command list up front. Each SqlQueryCommand.Add appends one string, so
        /// the sequence below is the execution order as far as this class controls it. Per table,
        /// the pattern is an UPDATE that trims Postcode followed immediately by an EXECUTE of the
        /// helper for that same table.
        /// </summary>
        public NormaliseColumns029_Postcode2()
        {
            // Set before any command is queued; what a false value means when a statement fails is
            // decided by the SqlPatch base class.
            IgnoreError = false;

            // Removes any existing copy of the helper so the CREATE that follows cannot collide
            // with one left in place. Type P covers T-SQL procedures and PC covers CLR procedures,
            // so either kind under that name is dropped. This stays a separate entry from the
            // CREATE because SQL Server requires CREATE PROCEDURE to be the first statement of its
            // batch.
            SqlQueryCommand.Add(@"IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InsertMissingComboItems]') AND type in (N'P', N'PC'))
                                DROP PROCEDURE [dbo].[InsertMissingComboItems]");

            // Creates the helper, which reads distinct non-empty values of one column from one
            // table and inserts those not yet present into ComboBoxItems. The column name comes
            // from @collectionName with 'global' and 'MDCB' deleted, so 'globalPostcode' gives
            // 'Postcode'. An empty @parentFormName becomes '-1'. If the table, collection or
            // derived column is empty, it returns 0 without inserting; collection 'global', for
            // example, yields an empty column name. Otherwise it builds dynamic SQL, doubling
            // single quotes in literal values and wrapping the table and column in QUOTENAME, runs
            // it with EXEC and returns 1.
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
    
			                                     SELECT        cbo.collectionName2, '''+ REPLACE(@parentFormName,'''','''''')  + ''' AS pf, LTRIM(RTRIM(cbo.itemValue))
		                                    FROM            (SELECT DISTINCT   ''' + REPLACE(@collectionName,'''','''''') + ''' as collectionName2, '''+ REPLACE(@parentFormName,'''','''''')  + ''' as parentFormName, ' + QUOTENAME(@fieldName) + ' as itemValue
								                                      FROM            dbo.'+ QUOTENAME(@ParentCategory)  + '
								                                      WHERE        (isnull(' + QUOTENAME(@fieldName) + ','''') <> '''')) AS cbo LEFT OUTER JOIN
									                                     (SELECT        collectionName, parentFormName, itemValue
									                                       FROM            dbo.ComboBoxItems AS ComboBoxItems_1
									                                       WHERE        (parentFormName = '''+ REPLACE(@parentFormName,'''','''''')  + ''')) AS cb2 ON LTRIM(RTRIM(cbo.itemValue)) LIKE LTRIM(RTRIM(cb2.itemValue)) AND cbo.collectionName2 LIKE cb2.collectionName
		                                    WHERE        (cb2.itemValue IS NULL )'
	                                        EXEC(@STRSQL)
	                                    RETURN 1
                                    END");


            // Trims leading and trailing spaces from every non-null Postcode in Artworks before
            // the helper reads them, so ' 3000 ' becomes '3000'. Doing this first matters because
            // the helper's DISTINCT works on the stored values while it inserts trimmed ones.
            // Trimmed beforehand, ' 3000' and '3000 ' collapse into one candidate instead of
            // yielding two inserted rows of '3000'. A value of only spaces becomes '' and is then
            // skipped by the helper's empty-value filter. LTRIM and RTRIM remove spaces only, so
            // tabs or line breaks remain.
            SqlQueryCommand.Add("UPDATE [Artworks] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            // Runs the helper for Artworks: column Postcode is read from dbo.[Artworks], and rows
            // whose value is NULL or '' are skipped. A value is inserted only when no
            // ComboBoxItems row with parent form '-1' matches it on both collection and trimmed
            // value. Matching uses LIKE, and the left join keeps only candidates that found no
            // match. DECLARE and EXECUTE travel in one string so that @RC exists in the batch that
            // receives the return code.
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Artworks','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [Bridges] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            // Every call passes the same collection and parent form, so all tables feed one shared
            // list. A postcode already inserted while processing Artworks is found by the helper's
            // join here and is not inserted again for Bridges.
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Bridges','globalPostcode','-1'");
            // Same trim as for Artworks, applied to Buildings; each table is trimmed immediately
            // before its own helper call, so no table is scanned before it has been trimmed.
            SqlQueryCommand.Add("UPDATE [Buildings] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Buildings','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [BuildingsFunctionalSpaces] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'BuildingsFunctionalSpaces','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [BuildingsInfrastructure] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'BuildingsInfrastructure','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [BuildingsMarketValue] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'BuildingsMarketValue','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [BuildingsPlantAndEquipment] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'BuildingsPlantAndEquipment','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [BusShelters] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'BusShelters','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [BusStop] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'BusStop','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [CarParks] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'CarParks','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [Civil] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Civil','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [Conduit] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Conduit','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [Creeks] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Creeks','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [Culverts] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            // Each table named in these pairs has to contain a Postcode column. QUOTENAME inside
            // the helper only quotes the names and does not check them, so a missing table or
            // column makes that statement fail when it runs.
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Culverts','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [Drains] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Drains','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [ElectricalComponants] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'ElectricalComponants','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [EquipmentAndFurniture] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'EquipmentAndFurniture','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [EquipmentAndPlant] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'EquipmentAndPlant','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [EquipmentRoads] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'EquipmentRoads','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [EquipmentSewerage] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'EquipmentSewerage','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [EquipmentWater] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'EquipmentWater','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [Fleet] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Fleet','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [FleetPlantAndEquipment] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'FleetPlantAndEquipment','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [Footpaths] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            // The tables are listed alphabetically; apart from the shared ComboBoxItems list they
            // all add to, each UPDATE and EXECUTE pair touches only its own table.
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Footpaths','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [GPT] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'GPT','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [InfiltrationDevice] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'InfiltrationDevice','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [IntersectionRoads] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'IntersectionRoads','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [Irrigation] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Irrigation','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [Kerbs] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Kerbs','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [KerbsAndPits] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            // To cover another table, add an UPDATE and EXECUTE pair with the same table name in
            // both, placed before the final DROP; the helper no longer exists after that
            // statement.
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'KerbsAndPits','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [Lagoon] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Lagoon','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [Land] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Land','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [LandfillCells] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'LandfillCells','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [Leveebanks] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Leveebanks','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [Mechanical] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Mechanical','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [MunicipalHeritage] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'MunicipalHeritage','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [OpenDrains] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'OpenDrains','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [OpenSpaceFurniture] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'OpenSpaceFurniture','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [OtherStructures] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'OtherStructures','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [Parks] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Parks','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [Pathways] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Pathways','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [Pits] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Pits','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [PlayEquipment] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'PlayEquipment','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [Playgrounds] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Playgrounds','globalPostcode','-1'");   
            SqlQueryCommand.Add("UPDATE [Property] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Property','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [Riverbanks] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Riverbanks','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [SealedElementsIRIS] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            // The helper reads this table as dbo.[name], while the UPDATE above names it without a
            // schema and so resolves it through the connection's default schema. Both refer to the
            // same table only when that default is dbo or no table of that name exists elsewhere.
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'SealedElementsIRIS','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [SealedRoads] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'SealedRoads','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [SealedRoadsIRIS] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'SealedRoadsIRIS','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [Sewerage] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Sewerage','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [SewerageEquipmentAndCivil] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'SewerageEquipmentAndCivil','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [SewerageLowPressure] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'SewerageLowPressure','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [SeweragePumps] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'SeweragePumps','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [SewerageRising] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'SewerageRising','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [SewerManholes] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'SewerManholes','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [SewerPlantAndEquipment] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'SewerPlantAndEquipment','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [SewerServices] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'SewerServices','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [SewerTreatFacility] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'SewerTreatFacility','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [SewerTreatmentSystems] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'SewerTreatmentSystems','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [Signals] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            // Parent form '-1' is passed explicitly; the helper substitutes '-1' only for an empty
            // string, so the result here is the same either way.
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Signals','globalPostcode','-1'");   
            SqlQueryCommand.Add("UPDATE [Signs] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Signs','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [StorageStructure] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'StorageStructure','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [StreetFurniture] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'StreetFurniture','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [StreetLighting] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'StreetLighting','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [StreetTrees] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'StreetTrees','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [Structures] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'Structures','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [SWPropertyConnection] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'SWPropertyConnection','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [UnsealedRoads] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'UnsealedRoads','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [WaterDams] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            // Rows whose Postcode is NULL are left untouched by the UPDATE and are also excluded
            // by the helper's isnull check, so NULL postcodes never reach ComboBoxItems.
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'WaterDams','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [WaterEquipmentAndCivil] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'WaterEquipmentAndCivil','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [WaterMains] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'WaterMains','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [WaterManholes] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'WaterManholes','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [WaterMetersAndService] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'WaterMetersAndService','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [WaterPlantAndEquipment] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'WaterPlantAndEquipment','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [WaterReservoirs] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'WaterReservoirs','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [WaterTreatFacility] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'WaterTreatFacility','globalPostcode','-1'");
            SqlQueryCommand.Add("UPDATE [WaterTreatmentSystems] SET [Postcode] = RTRIM(LTRIM(ISNULL([Postcode],''))) WHERE [Postcode] IS NOT NULL ");
            // Last table; after this call every listed table has been trimmed and scanned once for
            // new postcodes.
            SqlQueryCommand.Add("DECLARE @RC int; EXECUTE @RC = [dbo].[InsertMissingComboItems] 'WaterTreatmentSystems','globalPostcode','-1'"); 

            // Drops the helper again so it is not left in the database once the patch's steps have
            // run; the IF EXISTS guard makes this a no-op if it is already gone. Any later patch
            // that needs the helper has to create it itself, as this one does.
            SqlQueryCommand.Add(@"IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InsertMissingComboItems]') AND type in (N'P', N'PC'))
                                DROP PROCEDURE [dbo].[InsertMissingComboItems]");
        }
    }
}
