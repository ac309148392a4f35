/*
 * Collects the distinct road name, road type, suburb, ward, locality and postcode values found
 * across the asset tables. Each value not yet present is added to ComboBoxItems under a matching
 * global collection name. The constructor adds nine statements to the inherited SqlQueryCommand
 * collection, and they depend on their order: drop any leftover view, build
 * View_MDP_Cross_Cat_All_location with dynamic SQL, run six inserts that read that view, then drop
 * the view again. The view exists only between the second and last statements, so the lasting
 * effect is the new ComboBoxItems rows.
 */
using System;
using MyData.Components.Patch;
using Cysalix.Data;
using MyData.Util;

namespace MyData.Admin.AutoPatches.Patches
{
    /// <summary>
    /// As in NormaliseColumns023_Postcode, all the work is statement text set in the constructor.
    /// </summary>
    class MigrateGlobalLocationFields : SqlPatch
    {
        #region IPatch Members

        /// <summary>
        /// This fixed Guid is parsed from a literal on each read and stays equal across instances.
        /// </summary>
        public override Guid ID { get { return new Guid("{190902A0-E23D-4959-90FF-ACE1D4B3C9CA}"); } }

        public override string Description { get { return "Migrate Global Location Fields"; } }

        public MigrateGlobalLocationFields()
        {
            // This is set to true, the opposite of NormaliseColumns023_Postcode.
            IgnoreError = true;

            // A view of this name left over from an earlier run would make the CREATE VIEW in the
            // next statement fail, so it is dropped first. The IF EXISTS check makes this a no-op
            // when no such view exists.
            SqlQueryCommand.Add(
                @"IF  EXISTS (SELECT * FROM sys.views WHERE object_id = OBJECT_ID(N'[dbo].[View_MDP_Cross_Cat_All_location]'))
	                                DROP VIEW [dbo].[View_MDP_Cross_Cat_All_location]");


            // The table variable receives schema.table for each listed asset table with a column
            // named segmentID, numbered from 1, then a '-1' end marker. The loop reads rows by Id,
            // joining one six-column SELECT per table with UNION ALL until the marker. For
            // example, rows dbo.Artworks, dbo.Bridges and '-1' give ' SELECT … FROM dbo.Artworks t
            // UNION ALL SELECT … FROM dbo.Bridges t', which gets a CREATE VIEW prefix and is run
            // by EXEC. Only segmentID is checked, so each chosen table must also have all six
            // columns. A name found in two schemas adds two SELECTs.
            SqlQueryCommand.Add(
                @"DECLARE @table table(Id int IDENTITY(1,1)
					                                , Name varchar(256))

                                --add list of asset tables to temp table
                                INSERT INTO @table
	                                SELECT     TOP (100) PERCENT [TABLE_SCHEMA] + '.' + [TABLE_NAME] AS Expr1
	                                FROM         [INFORMATION_SCHEMA].[COLUMNS]
	                                WHERE     ([COLUMN_NAME] LIKE 'segmentID') AND ([TABLE_NAME] IN ('Artworks','Bridges','Buildings','BuildingsFunctionalSpaces','BuildingsInfrastructure','BuildingsMarketValue','BuildingsPlantAndEquipment','BusShelters','BusStop','CarParks','Civil','Creeks','Culverts','Drains','ElectricalComponants','EquipmentAndFurniture','EquipmentAndPlant','EquipmentRoads','EquipmentSewerage','EquipmentWater','Fleet','FleetPlantAndEquipment','Footpaths','GPT','InfiltrationDevice','IntersectionRoads','Irrigation','Kerbs','KerbsAndPits','Lagoon','Land','LandfillCells','Leveebanks','Mechanical','MunicipalHeritage','OpenDrains','OpenSpaceFurniture','OtherStructures','Parks','Pathways','Pits','PlayEquipment','Playgrounds','Property','Riverbanks','SealedElementsIRIS','SealedRoads','SealedRoadsIRIS','Sewerage','SewerageEquipmentAndCivil','SewerageLowPressure','SeweragePumps','SewerageRising','SewerManholes','SewerPlantAndEquipment','SewerServices','SewerTreatFacility','SewerTreatmentSystems','Signals','Signs','StorageStructure','StreetFurniture','StreetLighting','StreetTrees','Structures','UnsealedRoads','WaterDams','WaterEquipmentAndCivil','WaterMains','WaterManholes','WaterMetersAndService','WaterPlantAndEquipment','WaterReservoirs','WaterTreatFacility','WaterTreatmentSystems'))
	                                --add end of list flag
                                INSERT INTO @table
	                                SELECT '-1'

                                DECLARE @temp varchar(256)
                                DECLARE @temp2 varchar(max)
                                DECLARE @index int
                                SET @index = 1
                                SET @temp2 = ''
                                --begin seelct query
                                WHILE 1=1
	                                BEGIN
		                                SELECT @temp = Name
		                                FROM @table 
		                                WHERE Id = @index

		                                IF @temp = '-1'
			                                BREAK	-- exit when at end of list

		                                IF @temp2 <> ''
			                                SET @temp2 = @temp2 + ' UNION ALL' -- add join to next table
		
		                                --build master union select
		                                SET @temp2 = @temp2 + (' SELECT 
									                                [roadName]
									                                ,[postCode]
									                                ,[roadType]
									                                ,[Locality]
									                                ,[Ward]
									                                ,[suburb]'
									
									                                +' FROM ' + @temp +' t')
		                                --PRINT @temp
		                                -- select next index
		                                SET @index = @index + 1
	                                END
                                --make mdp cross category view
                                SET @temp2 = 'CREATE VIEW [dbo].[View_MDP_Cross_Cat_All_location] AS ' + @temp2
                                EXEC(@temp2)");


            // If no asset table qualified, the '-1' marker is row 1, the loop exits at once and
            // the empty CREATE VIEW fails, so each of these six inserts fails for lack of a view.
            // DISTINCT folds repeats across tables into one row. isnull(...,'') <> '' skips NULLs
            // and empty values. The LEFT JOIN with IS NULL keeps only values not already stored
            // under 'globalroadName'. For example, 'Mill Rd' found in two tables and not yet
            // stored gives one row, and on a rerun it gives none.
            SqlQueryCommand.Add(
                @"INSERT INTO [dbo].[ComboBoxItems]
                                   ([collectionName]
                                   ,[parentFormName]
                                   ,[itemValue])
    	                        SELECT DISTINCT 'globalroadName',-1,a.roadName
		                        FROM [dbo].[View_MDP_Cross_Cat_All_location] a LEFT JOIN ComboBoxItems cb ON cb.itemValue = a.roadName and cb.collectionName = 'globalroadName'
		                        where isnull(roadName,'') <>'' and cb.collectionName IS null ORDER BY roadName");



            // The existing-value check compares within its own collection name only. A value
            // already stored under globalroadName is still added here under globalroadType.
            SqlQueryCommand.Add(
                @"INSERT INTO [dbo].[ComboBoxItems]
                                   ([collectionName]
                                   ,[parentFormName]
                                   ,[itemValue])
    	                        SELECT DISTINCT 'globalroadType',-1,a.roadType
		                        FROM [dbo].[View_MDP_Cross_Cat_All_location] a LEFT JOIN ComboBoxItems cb ON cb.itemValue = a.roadType and cb.collectionName = 'globalroadType'
		                        where isnull(roadType,'') <>'' and cb.collectionName IS null ORDER BY roadType");



            // Every row added by these six inserts gets parentFormName -1. The collection name
            // alone tells the six sets apart.
            SqlQueryCommand.Add(
                @"INSERT INTO [dbo].[ComboBoxItems]
                                ([collectionName]
                                ,[parentFormName]
                                ,[itemValue])
    	                    SELECT DISTINCT 'globalSuburb',-1,a.Suburb
		                    FROM [dbo].[View_MDP_Cross_Cat_All_location] a LEFT JOIN ComboBoxItems cb ON cb.itemValue = a.Suburb and cb.collectionName = 'globalSuburb'
		                    where isnull(Suburb,'') <>'' and cb.collectionName IS null ORDER BY Suburb");



            // Values are copied exactly as stored, with no trimming or case change. Whether
            // 'North' and 'NORTH' count as one value in DISTINCT and in the join depends on the
            // column collation.
            SqlQueryCommand.Add(
                @"INSERT INTO [dbo].[ComboBoxItems]
                               ([collectionName]
                               ,[parentFormName]
                               ,[itemValue])
    	                    SELECT DISTINCT 'globalWard',-1,a.Ward
		                    FROM [dbo].[View_MDP_Cross_Cat_All_location] a LEFT JOIN ComboBoxItems cb ON cb.itemValue = a.Ward and cb.collectionName = 'globalWard'
		                    where isnull(Ward,'') <>'' and cb.collectionName IS null ORDER BY Ward");



            // The view is a UNION ALL over every qualifying table, so each of the six inserts
            // reads all of those tables again.
            SqlQueryCommand.Add(
                @"INSERT INTO [dbo].[ComboBoxItems]
                               ([collectionName]
                               ,[parentFormName]
                               ,[itemValue])
    	                    SELECT DISTINCT 'globalLocality',-1,a.Locality
		                    FROM [dbo].[View_MDP_Cross_Cat_All_location] a LEFT JOIN ComboBoxItems cb ON cb.itemValue = a.Locality and cb.collectionName = 'globalLocality'
		                    where isnull(Locality,'') <>'' and cb.collectionName IS null ORDER BY Locality");



            // The view declares the column as postCode and this query reads PostCode. The two bind
            // to the same column only when identifiers resolve case-insensitively under the
            // database collation.
            SqlQueryCommand.Add(
                @"INSERT INTO [dbo].[ComboBoxItems]
                                   ([collectionName]
                                   ,[parentFormName]
                                   ,[itemValue])
    	                        SELECT DISTINCT 'globalPostCode',-1,a.PostCode
		                        FROM [dbo].[View_MDP_Cross_Cat_All_location] a LEFT JOIN ComboBoxItems cb ON cb.itemValue = a.PostCode and cb.collectionName = 'globalPostCode'
		                        where isnull(PostCode,'') <>'' and cb.collectionName IS null ORDER BY PostCode");



            // The view is dropped once all six inserts have read it, so it does not remain in the
            // schema. The same IF EXISTS guard as the first statement makes this harmless when the
            // view was never created.
            SqlQueryCommand.Add(
                @"IF  EXISTS (SELECT * FROM sys.views WHERE object_id = OBJECT_ID(N'[dbo].[View_MDP_Cross_Cat_All_location]'))
	                                DROP VIEW [dbo].[View_MDP_Cross_Cat_All_location]");


        }
        #endregion
    }
}
