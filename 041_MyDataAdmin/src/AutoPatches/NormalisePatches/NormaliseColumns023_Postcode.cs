/*
 * Changes the postcode column of every listed asset table, and of its _archived copy, to
 * varchar(254) as one SQL patch with a fixed identity. The class holds no state of its own. Its
 * constructor adds 150 fixed ALTER TABLE statements to the inherited SqlQueryCommand collection,
 * 75 base tables each followed by its archive table, and sets the inherited IgnoreError flag. The
 * constructor only adds the statements and executes none of them itself. The ID and Description
 * overrides give the patch its constant Guid and label.
 */
using System;
using MyData.Components.Patch;
using Cysalix.Data;
using MyData.Util;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    /// <summary>
    /// The patch is described entirely by data set in the constructor and by two overridden
    /// properties. It adds no methods, so changing what it does means editing the statement text
    /// below.
    /// </summary>
    class NormaliseColumns023_Postcode : SqlPatch
    {
        #region IPatch Members

        /// <summary>
        /// The Guid is parsed from the same literal on each read, so every instance and every call
        /// report an equal value. Editing the literal gives the patch a different identity.
        /// </summary>
        public override Guid ID { get { return new Guid("{A126CDFD-9E1A-4633-BDB7-F3B315930CFA}"); } }

        /// <summary>
        /// This constant label text has no effect on which statements are added.
        /// </summary>
        public override string Description { get { return "Normalise Columns 22 - Post code"; } }

        /// <summary>
        /// Every statement is a literal with no parameters or conditions. Each instance therefore
        /// carries the identical 150-statement set, whatever tables or columns exist in the target
        /// database.
        /// </summary>
        public NormaliseColumns023_Postcode()
        {
            // This is set to false here, whereas MigrateGlobalLocationFields sets the same
            // inherited flag to true.
            IgnoreError = false;

            // ALTER COLUMN changes the type of an existing column in place, so SQL Server converts
            // the stored values. A value longer than 254 characters makes the statement fail
            // rather than be truncated. A missing table, or a table with no postcode column, is
            // also an error, because no existence check guards the statement.
            SqlQueryCommand.Add("ALTER TABLE [Artworks] ALTER COLUMN [postcode] varchar(254)");
            // Each archive table is altered directly after its live table, so the pair ends up
            // with the same postcode definition. A new asset table needs both lines added.
            SqlQueryCommand.Add("ALTER TABLE [Artworks_archived] ALTER COLUMN [postcode] varchar(254)");
            // Tables are listed in alphabetical order of base name. These are the same 75 names,
            // in the same order, as the IN list in MigrateGlobalLocationFields, so the two lists
            // can be compared line by line when either one changes.
            SqlQueryCommand.Add("ALTER TABLE [Bridges] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [Bridges_archived] ALTER COLUMN [postcode] varchar(254)");
            // An index, constraint or schema-bound view that uses the column can stop SQL Server
            // from altering it. Because each table has its own statement, such a failure is tied
            // to that one table's statement.
            SqlQueryCommand.Add("ALTER TABLE [Buildings] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [Buildings_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [BuildingsFunctionalSpaces] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [BuildingsFunctionalSpaces_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [BuildingsInfrastructure] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [BuildingsInfrastructure_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [BuildingsMarketValue] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [BuildingsMarketValue_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [BuildingsPlantAndEquipment] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [BuildingsPlantAndEquipment_archived] ALTER COLUMN [postcode] varchar(254)");
            // varchar is non-Unicode. Where a table's postcode column held nvarchar data, any
            // characters outside the column's code page are changed during the conversion.
            SqlQueryCommand.Add("ALTER TABLE [BusShelters] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [BusShelters_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [BusStop] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [BusStop_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [CarParks] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [CarParks_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [Civil] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [Civil_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [Creeks] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [Creeks_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [Culverts] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [Culverts_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [Drains] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [Drains_archived] ALTER COLUMN [postcode] varchar(254)");
            // Table names are used verbatim. ElectricalComponants is spelled the same way in the
            // MigrateGlobalLocationFields list.
            SqlQueryCommand.Add("ALTER TABLE [ElectricalComponants] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [ElectricalComponants_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [EquipmentAndFurniture] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [EquipmentAndFurniture_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [EquipmentAndPlant] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [EquipmentAndPlant_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [EquipmentRoads] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [EquipmentRoads_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [EquipmentSewerage] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [EquipmentSewerage_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [EquipmentWater] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [EquipmentWater_archived] ALTER COLUMN [postcode] varchar(254)");
            // The brackets only quote the name and add no schema, so each statement targets the
            // table of that name in the connection's default schema.
            SqlQueryCommand.Add("ALTER TABLE [Fleet] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [Fleet_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [FleetPlantAndEquipment] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [FleetPlantAndEquipment_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [Footpaths] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [Footpaths_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [GPT] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [GPT_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [InfiltrationDevice] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [InfiltrationDevice_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [IntersectionRoads] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [IntersectionRoads_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [Irrigation] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [Irrigation_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [Kerbs] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [Kerbs_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [KerbsAndPits] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [KerbsAndPits_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [Lagoon] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [Lagoon_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [Land] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [Land_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [LandfillCells] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [LandfillCells_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [Leveebanks] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [Leveebanks_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [Mechanical] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [Mechanical_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [MunicipalHeritage] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [MunicipalHeritage_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [OpenDrains] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [OpenDrains_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [OpenSpaceFurniture] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [OpenSpaceFurniture_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [OtherStructures] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [OtherStructures_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [Parks] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [Parks_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [Pathways] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [Pathways_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [Pits] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [Pits_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [PlayEquipment] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [PlayEquipment_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [Playgrounds] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [Playgrounds_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [Property] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [Property_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [Riverbanks] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [Riverbanks_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [SealedElementsIRIS] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [SealedElementsIRIS_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [SealedRoads] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [SealedRoads_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [SealedRoadsIRIS] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [SealedRoadsIRIS_archived] ALTER COLUMN [postcode] varchar(254)");
            // Running the patch again repeats each ALTER against a column that is already
            // varchar(254). SQL Server accepts this without changing the data.
            SqlQueryCommand.Add("ALTER TABLE [Sewerage] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [Sewerage_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [SewerageEquipmentAndCivil] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [SewerageEquipmentAndCivil_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [SewerageLowPressure] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [SewerageLowPressure_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [SeweragePumps] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [SeweragePumps_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [SewerageRising] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [SewerageRising_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [SewerManholes] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [SewerManholes_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [SewerPlantAndEquipment] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [SewerPlantAndEquipment_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [SewerServices] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [SewerServices_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [SewerTreatFacility] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [SewerTreatFacility_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [SewerTreatmentSystems] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [SewerTreatmentSystems_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [Signals] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [Signals_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [Signs] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [Signs_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [StorageStructure] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [StorageStructure_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [StreetFurniture] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [StreetFurniture_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [StreetLighting] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [StreetLighting_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [StreetTrees] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [StreetTrees_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [Structures] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [Structures_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [UnsealedRoads] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [UnsealedRoads_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [WaterDams] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [WaterDams_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [WaterEquipmentAndCivil] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [WaterEquipmentAndCivil_archived] ALTER COLUMN [postcode] varchar(254)");
            // The location view in MigrateGlobalLocationFields reads postCode only from these base
            // tables and never from the _archived ones. Only the live half of each pair feeds that
            // patch.
            SqlQueryCommand.Add("ALTER TABLE [WaterMains] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [WaterMains_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [WaterManholes] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [WaterManholes_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [WaterMetersAndService] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [WaterMetersAndService_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [WaterPlantAndEquipment] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [WaterPlantAndEquipment_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [WaterReservoirs] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [WaterReservoirs_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [WaterTreatFacility] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [WaterTreatFacility_archived] ALTER COLUMN [postcode] varchar(254)");
            SqlQueryCommand.Add("ALTER TABLE [WaterTreatmentSystems] ALTER COLUMN [postcode] varchar(254)");
            // This 150th statement closes the alphabetical run.
            SqlQueryCommand.Add("ALTER TABLE [WaterTreatmentSystems_archived] ALTER COLUMN [postcode] varchar(254)");
        }
        #endregion
    }
}
