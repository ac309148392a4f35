/*
 * Builds a fixed, ordered batch of 600 column-alteration commands for a SqlPatch, with no input
 * and no branching. The constructor first sets IgnoreError to false, then adds one
 * PatchHelper.AlterDataTypeCommand result per table and column to the inherited SqlQueryCommand
 * collection. There are four groups of 150: addInfo, legislationDemarcationDetails and
 * raterComments at length 8000, then roadNumber at length 254. Each group walks the same 75 table
 * names, and each name is followed by its _archived partner. ID and Description return constants,
 * so every instance reports the same identity and text. Nothing in this class runs the commands;
 * it only fills the collection.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    /// <summary>
    /// The class adds no fields or methods of its own. The patch is defined only by the two
    /// overridden properties and by what the constructor puts into the inherited IgnoreError and
    /// SqlQueryCommand members. With no access modifier, the class is internal to its assembly.
    /// </summary>
    class NormaliseColumns008_addInf_raterCom_raterCom_roadNo : SqlPatch
    {
        /// <summary>
        /// The getter does not cache the identity. It builds a new Guid from the same constant
        /// string on every read. Guid is a value type compared by value, so two reads are separate
        /// values that are still equal under == and Equals.
        /// </summary>
        public override Guid ID
        {
            // The literal is in the hyphenated 8-4-4-4-12 hexadecimal form that the Guid(string)
            // constructor parses. If it were edited into a form that does not parse, every read of
            // ID would throw a FormatException. If it were changed to another valid value, this
            // patch would report a different identity while building exactly the same commands.
            get { return new Guid("FD044F10-EC42-40ED-B36C-AAB94780165B"); }
        }

        /// <summary>
        /// Nothing in this class reads Description, so editing its text cannot change which tables,
        /// columns, types or lengths the constructor passes to the helper.
        /// </summary>
        public override string Description
        {
            // The value is a string literal, so every read returns the same interned string
            // instance rather than building a new one. The 8 in the text matches the 008 in the
            // class name.
            get { return "Normalise Columns 8 - addInfo/raterComments/raterComments/roadNumber"; }

        }
        /// <summary>
        /// Constructor
        /// </summary>
        public NormaliseColumns008_addInf_raterCom_raterCom_roadNo()
        {
            // The flag is set before any command is added and is not touched again in this class,
            // so it stays false for the whole batch of 600 commands. Whatever the SqlPatch base
            // does when IgnoreError is true, this patch does not choose it.
            IgnoreError = false;
            #region  addInfo 
            // Every one of the 600 calls in this constructor passes five arguments in the same
            // order: table name, column name, the type name "varchar", a length, and true. Only
            // the table, the column and the length ever vary. The constructor has no loops or
            // conditions, so each added entry comes from exactly one line. Artworks is table 1 of
            // 75, so its pair fills entries 1 and 2 of the addInfo group.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Artworks", "addInfo", "varchar", 8000, true));
            // Every table name is followed at once by the same name with the _archived suffix, so
            // a live table and its archive copy get identical arguments. Adding or removing a
            // table therefore means editing two lines in each of the four groups, eight lines in
            // all, to keep the groups in step.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Artworks_archived", "addInfo", "varchar", 8000, true));
            // The position rule, worked once: table k of the 75-name list gives entries 2k−1
            // (live) and 2k (archived) within its group. Bridges is k = 2, so it gets entries 3
            // and 4 of the addInfo group.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Bridges", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Bridges_archived", "addInfo", "varchar", 8000, true));
            // The names are in case-insensitive alphabetical order, and a bare prefix comes before
            // its longer forms. So Buildings, k = 3 with entries 5 and 6, comes before the four
            // Buildings... names that follow it.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Buildings", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Buildings_archived", "addInfo", "varchar", 8000, true));
            // BuildingsFunctionalSpaces, BuildingsInfrastructure, BuildingsMarketValue and
            // BuildingsPlantAndEquipment are k = 4 to 7. After the shared prefix they sort by F,
            // I, M and P, and they take addInfo entries 7 to 14.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BuildingsFunctionalSpaces", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BuildingsFunctionalSpaces_archived", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BuildingsInfrastructure", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BuildingsInfrastructure_archived", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BuildingsMarketValue", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BuildingsMarketValue_archived", "addInfo", "varchar", 8000, true));
            // BuildingsPlantAndEquipment is k = 7, so its live and archived commands are addInfo
            // entries 13 and 14. The next name, BusShelters, starts the Bus names, because "bui"
            // sorts before "bus".
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BuildingsPlantAndEquipment", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BuildingsPlantAndEquipment_archived", "addInfo", "varchar", 8000, true));
            // BusShelters comes before BusStop because, after "Bus", h sorts before t. Keeping new
            // names in this order lets the four groups be compared line by line.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BusShelters", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BusShelters_archived", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BusStop", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BusStop_archived", "addInfo", "varchar", 8000, true));
            // CarParks is k = 10, at addInfo entries 19 and 20. It follows BusStop because c sorts
            // after b, and Civil, Creeks and Culverts follow it in the order i, r, u.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("CarParks", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("CarParks_archived", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Civil", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Civil_archived", "addInfo", "varchar", 8000, true));
            // Creeks, k = 12, takes entries 23 and 24. Each table name is a separate string
            // argument, so similar-looking names such as Creeks and Culverts never share a
            // command.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Creeks", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Creeks_archived", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Culverts", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Culverts_archived", "addInfo", "varchar", 8000, true));
            // Drains is k = 14 (entries 27 and 28). It is a different name from OpenDrains, which
            // sorts under O at k = 36, so each gets its own pairs in every group.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Drains", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Drains_archived", "addInfo", "varchar", 8000, true));
            // ElectricalComponants is passed exactly as spelt here, and the same spelling appears
            // in both of its lines in every group. The helper receives the literal string, so
            // renaming this table in the code means changing all eight lines that carry it.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("ElectricalComponants", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("ElectricalComponants_archived", "addInfo", "varchar", 8000, true));
            // The five names beginning with Equipment, k = 16 to 20, sort by what follows the
            // prefix: AndFurniture, AndPlant, Roads, Sewerage, Water. Together they fill addInfo
            // entries 31 to 40.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("EquipmentAndFurniture", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("EquipmentAndFurniture_archived", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("EquipmentAndPlant", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("EquipmentAndPlant_archived", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("EquipmentRoads", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("EquipmentRoads_archived", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("EquipmentSewerage", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("EquipmentSewerage_archived", "addInfo", "varchar", 8000, true));
            // EquipmentWater is k = 20, so its archived command is addInfo entry 40, exactly 20
            // pairs into the group.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("EquipmentWater", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("EquipmentWater_archived", "addInfo", "varchar", 8000, true));
            // Fleet is k = 21, so its live and archived commands are addInfo entries 41 and 42.
            // FleetPlantAndEquipment follows it by the same prefix-first rule.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Fleet", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Fleet_archived", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("FleetPlantAndEquipment", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("FleetPlantAndEquipment_archived", "addInfo", "varchar", 8000, true));
            // Footpaths, k = 23, entries 45 and 46, comes after FleetPlantAndEquipment because
            // "fo" sorts after "fl".
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Footpaths", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Footpaths_archived", "addInfo", "varchar", 8000, true));
            // GPT is the only name in the list written entirely in capitals. Its place between
            // Footpaths and InfiltrationDevice follows from case-insensitive ordering: g comes
            // after f and before i. At k = 24 it takes entries 47 and 48.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("GPT", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("GPT_archived", "addInfo", "varchar", 8000, true));
            // InfiltrationDevice, IntersectionRoads and Irrigation (k = 25 to 27) sort by their
            // second and third letters: "inf" before "int" before "ir". They fill entries 49 to
            // 54.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("InfiltrationDevice", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("InfiltrationDevice_archived", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("IntersectionRoads", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("IntersectionRoads_archived", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Irrigation", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Irrigation_archived", "addInfo", "varchar", 8000, true));
            // Kerbs (k = 28) comes before KerbsAndPits (k = 29) by the prefix rule. The two are
            // separate table names with separate pairs, entries 55 to 58.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Kerbs", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Kerbs_archived", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("KerbsAndPits", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("KerbsAndPits_archived", "addInfo", "varchar", 8000, true));
            // Lagoon, k = 30, takes entries 59 and 60, and sorts before Land because g comes
            // before n.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Lagoon", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Lagoon_archived", "addInfo", "varchar", 8000, true));
            // Land precedes LandfillCells by the prefix rule. Both precede Leveebanks because a
            // sorts before e in the second letter. They fill entries 61 to 64.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Land", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Land_archived", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("LandfillCells", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("LandfillCells_archived", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Leveebanks", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Leveebanks_archived", "addInfo", "varchar", 8000, true));
            // Mechanical and MunicipalHeritage, k = 34 and 35, fill addInfo entries 67 to 70,
            // ordered by e before u.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Mechanical", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Mechanical_archived", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("MunicipalHeritage", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("MunicipalHeritage_archived", "addInfo", "varchar", 8000, true));
            // OpenDrains, OpenSpaceFurniture and OtherStructures are k = 36 to 38. "OpenD" sorts
            // before "OpenS", and "Op" before "Ot". They give entries 71 to 76.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("OpenDrains", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("OpenDrains_archived", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("OpenSpaceFurniture", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("OpenSpaceFurniture_archived", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("OtherStructures", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("OtherStructures_archived", "addInfo", "varchar", 8000, true));
            // Parks is k = 39, so its pair is entries 77 and 78. Pathways, Pits, PlayEquipment,
            // Playgrounds and Property follow in case-insensitive order.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Parks", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Parks_archived", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Pathways", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Pathways_archived", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Pits", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Pits_archived", "addInfo", "varchar", 8000, true));
            // PlayEquipment comes before Playgrounds because, after "Play", e sorts before g even
            // though the E here is upper case. This is where the ordering shows it ignores case.
            // It is k = 42, entries 83 and 84.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("PlayEquipment", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("PlayEquipment_archived", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Playgrounds", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Playgrounds_archived", "addInfo", "varchar", 8000, true));
            // Property is k = 44, so its pair is addInfo entries 87 and 88. Riverbanks follows at
            // k = 45.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Property", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Property_archived", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Riverbanks", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Riverbanks_archived", "addInfo", "varchar", 8000, true));
            // SealedElementsIRIS, SealedRoads and SealedRoadsIRIS (k = 46 to 48) are three
            // separate tables, each with its own archived partner. The IRIS suffix is part of the
            // table name passed through, not a separate argument, and SealedRoads precedes
            // SealedRoadsIRIS by the prefix rule.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SealedElementsIRIS", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SealedElementsIRIS_archived", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SealedRoads", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SealedRoads_archived", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SealedRoadsIRIS", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SealedRoadsIRIS_archived", "addInfo", "varchar", 8000, true));
            // Sewerage and its four longer forms (k = 49 to 53) come before SewerManholes. After
            // the shared "Sewer" prefix, a sorts before m when case is ignored. Sewerage itself is
            // k = 49, entries 97 and 98.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Sewerage", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Sewerage_archived", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerageEquipmentAndCivil", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerageEquipmentAndCivil_archived", "addInfo", "varchar", 8000, true));
            // SewerageLowPressure, k = 51, takes entries 101 and 102. Among the Sewerage... names,
            // E, L, P and R after the prefix give the order seen here.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerageLowPressure", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerageLowPressure_archived", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SeweragePumps", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SeweragePumps_archived", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerageRising", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerageRising_archived", "addInfo", "varchar", 8000, true));
            // SewerManholes, k = 54, begins the Sewer names that do not continue with "age". They
            // run through SewerTreatmentSystems at k = 58, and SewerManholes itself takes addInfo
            // entries 107 and 108.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerManholes", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerManholes_archived", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerPlantAndEquipment", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerPlantAndEquipment_archived", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerServices", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerServices_archived", "addInfo", "varchar", 8000, true));
            // SewerTreatFacility (k = 57) precedes SewerTreatmentSystems (k = 58) because, after
            // "SewerTreat", f sorts before m. Together they fill entries 113 to 116.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerTreatFacility", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerTreatFacility_archived", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerTreatmentSystems", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerTreatmentSystems_archived", "addInfo", "varchar", 8000, true));
            // Signals sorts before Signs because, after "Sign", a comes before s. At k = 59 it
            // takes addInfo entries 117 and 118.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Signals", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Signals_archived", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Signs", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Signs_archived", "addInfo", "varchar", 8000, true));
            // StorageStructure, StreetFurniture, StreetLighting, StreetTrees and Structures are k
            // = 61 to 65. "Sto" sorts before "Str", and "Stre" before "Stru". They fill entries
            // 121 to 130.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("StorageStructure", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("StorageStructure_archived", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("StreetFurniture", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("StreetFurniture_archived", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("StreetLighting", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("StreetLighting_archived", "addInfo", "varchar", 8000, true));
            // StreetTrees, k = 64, takes entries 127 and 128. Its position only matters for
            // keeping the four groups aligned; each command stands alone with its own table name.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("StreetTrees", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("StreetTrees_archived", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Structures", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Structures_archived", "addInfo", "varchar", 8000, true));
            // UnsealedRoads is k = 66, entries 131 and 132. It is the only U name, and it is
            // unrelated in the list to SealedRoads, which sorts under S.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("UnsealedRoads", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("UnsealedRoads_archived", "addInfo", "varchar", 8000, true));
            // The nine Water names, k = 67 to 75, fill the last 18 entries of the group, 133 to
            // 150. WaterDams is first, at entries 133 and 134.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterDams", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterDams_archived", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterEquipmentAndCivil", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterEquipmentAndCivil_archived", "addInfo", "varchar", 8000, true));
            // WaterMains precedes WaterManholes because, after "WaterMa", i sorts before n.
            // WaterMetersAndService follows both because e comes after a.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterMains", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterMains_archived", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterManholes", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterManholes_archived", "addInfo", "varchar", 8000, true));
            // WaterMetersAndService, k = 71, takes addInfo entries 141 and 142.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterMetersAndService", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterMetersAndService_archived", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterPlantAndEquipment", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterPlantAndEquipment_archived", "addInfo", "varchar", 8000, true));
            // WaterReservoirs, k = 73, takes entries 145 and 146. The two WaterTreat names that
            // close the list sort after it because t follows r.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterReservoirs", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterReservoirs_archived", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterTreatFacility", "addInfo", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterTreatFacility_archived", "addInfo", "varchar", 8000, true));
            // WaterTreatmentSystems is k = 75, the final name, so its commands are entries 149 and
            // 150. The addInfo group closes at exactly 75 × 2 = 150 commands.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterTreatmentSystems", "addInfo", "varchar", 8000, true));
            // This is the last addInfo command. The next group starts again at Artworks with a
            // different column name, so every addInfo command is added before any command for
            // another column.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterTreatmentSystems_archived", "addInfo", "varchar", 8000, true));
            #endregion
            #region  legislationDemarcationDetails 
            // This second group, for legislationDemarcationDetails, uses the same 75 names in the
            // same order and the same length of 8000. Only the column argument differs from the
            // group above. Counting from the start of the constructor's additions, this group
            // fills entries 151 to 300, so entry = 150 + (2k−1) for a live table.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Artworks", "legislationDemarcationDetails", "varchar", 8000, true));
            // Artworks_archived is entry 152. As in every group, the archived copy gets the same
            // column, type and length as its live table.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Artworks_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Bridges", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Bridges_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Buildings", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Buildings_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BuildingsFunctionalSpaces", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BuildingsFunctionalSpaces_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BuildingsInfrastructure", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BuildingsInfrastructure_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BuildingsMarketValue", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BuildingsMarketValue_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BuildingsPlantAndEquipment", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BuildingsPlantAndEquipment_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BusShelters", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BusShelters_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BusStop", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BusStop_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("CarParks", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("CarParks_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Civil", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Civil_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Creeks", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Creeks_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Culverts", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Culverts_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Drains", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Drains_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            // ElectricalComponants is k = 15 here too. It gives constructor entries 150 + 29 = 179
            // and 180, and uses the same spelling as in the addInfo group.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("ElectricalComponants", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("ElectricalComponants_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("EquipmentAndFurniture", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("EquipmentAndFurniture_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("EquipmentAndPlant", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("EquipmentAndPlant_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("EquipmentRoads", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("EquipmentRoads_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("EquipmentSewerage", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("EquipmentSewerage_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("EquipmentWater", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("EquipmentWater_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            // Fleet, k = 21, lands at constructor entries 150 + 41 = 191 and 192. It is the same
            // table position as in the first group, shifted by the 150 entries that came before.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Fleet", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Fleet_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("FleetPlantAndEquipment", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("FleetPlantAndEquipment_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Footpaths", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Footpaths_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("GPT", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("GPT_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("InfiltrationDevice", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("InfiltrationDevice_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("IntersectionRoads", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("IntersectionRoads_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Irrigation", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Irrigation_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Kerbs", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Kerbs_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("KerbsAndPits", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("KerbsAndPits_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Lagoon", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Lagoon_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Land", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Land_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("LandfillCells", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("LandfillCells_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Leveebanks", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Leveebanks_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            // Mechanical is k = 34, so its pair is group entries 67 and 68 and constructor entries
            // 217 and 218.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Mechanical", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Mechanical_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("MunicipalHeritage", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("MunicipalHeritage_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("OpenDrains", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("OpenDrains_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("OpenSpaceFurniture", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("OpenSpaceFurniture_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("OtherStructures", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("OtherStructures_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Parks", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Parks_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Pathways", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Pathways_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Pits", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Pits_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("PlayEquipment", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("PlayEquipment_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Playgrounds", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Playgrounds_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            // Property, k = 44, is at group positions 87 and 88 and constructor positions 237 and
            // 238. These match its addInfo positions plus 150.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Property", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Property_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Riverbanks", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Riverbanks_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SealedElementsIRIS", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SealedElementsIRIS_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SealedRoads", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SealedRoads_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SealedRoadsIRIS", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SealedRoadsIRIS_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Sewerage", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Sewerage_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerageEquipmentAndCivil", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerageEquipmentAndCivil_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerageLowPressure", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerageLowPressure_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SeweragePumps", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SeweragePumps_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerageRising", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerageRising_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            // SewerManholes keeps its place after the Sewerage... names in this group as well. At
            // k = 54 it is constructor entries 257 and 258.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerManholes", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerManholes_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerPlantAndEquipment", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerPlantAndEquipment_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerServices", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerServices_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerTreatFacility", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerTreatFacility_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerTreatmentSystems", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerTreatmentSystems_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Signals", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Signals_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Signs", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Signs_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("StorageStructure", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("StorageStructure_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("StreetFurniture", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("StreetFurniture_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("StreetLighting", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("StreetLighting_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("StreetTrees", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("StreetTrees_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Structures", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Structures_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("UnsealedRoads", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("UnsealedRoads_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            // WaterDams opens the Water names in this group at constructor entry 150 + 133 = 283.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterDams", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterDams_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterEquipmentAndCivil", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterEquipmentAndCivil_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterMains", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterMains_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterManholes", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterManholes_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterMetersAndService", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterMetersAndService_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterPlantAndEquipment", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterPlantAndEquipment_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterReservoirs", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterReservoirs_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterTreatFacility", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterTreatFacility_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterTreatmentSystems", "legislationDemarcationDetails", "varchar", 8000, true));
            // Closing command of the second group, constructor entry 300. At this point half of
            // the 600 commands have been added.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterTreatmentSystems_archived", "legislationDemarcationDetails", "varchar", 8000, true));
            #endregion

            #region  raterComments 
            // This third group, for raterComments, again uses the 75 pairs and length 8000 and
            // fills constructor entries 301 to 450. Its place after the other two groups comes
            // only from the order of the Add calls. Moving a region moves the whole group's 150
            // entries within what the collection receives.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Artworks", "raterComments", "varchar", 8000, true));
            // Artworks_archived is entry 302, the second of this group. The live-then-archived
            // pattern holds for every table, so pair k here occupies entries 300 + 2k − 1 and 300
            // + 2k.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Artworks_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Bridges", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Bridges_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Buildings", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Buildings_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BuildingsFunctionalSpaces", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BuildingsFunctionalSpaces_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BuildingsInfrastructure", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BuildingsInfrastructure_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BuildingsMarketValue", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BuildingsMarketValue_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BuildingsPlantAndEquipment", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BuildingsPlantAndEquipment_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BusShelters", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BusShelters_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BusStop", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BusStop_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("CarParks", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("CarParks_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Civil", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Civil_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Creeks", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Creeks_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Culverts", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Culverts_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Drains", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Drains_archived", "raterComments", "varchar", 8000, true));
            // ElectricalComponants, k = 15, is at constructor entries 329 and 330 in this group.
            // This is one of its eight lines in the constructor.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("ElectricalComponants", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("ElectricalComponants_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("EquipmentAndFurniture", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("EquipmentAndFurniture_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("EquipmentAndPlant", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("EquipmentAndPlant_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("EquipmentRoads", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("EquipmentRoads_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("EquipmentSewerage", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("EquipmentSewerage_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("EquipmentWater", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("EquipmentWater_archived", "raterComments", "varchar", 8000, true));
            // Fleet here is constructor entry 300 + 41 = 341, with its archived partner at 342.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Fleet", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Fleet_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("FleetPlantAndEquipment", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("FleetPlantAndEquipment_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Footpaths", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Footpaths_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("GPT", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("GPT_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("InfiltrationDevice", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("InfiltrationDevice_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("IntersectionRoads", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("IntersectionRoads_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Irrigation", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Irrigation_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Kerbs", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Kerbs_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("KerbsAndPits", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("KerbsAndPits_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Lagoon", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Lagoon_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Land", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Land_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("LandfillCells", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("LandfillCells_archived", "raterComments", "varchar", 8000, true));
            // Leveebanks is k = 33, so it is at group entries 65 and 66, which are constructor
            // entries 365 and 366.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Leveebanks", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Leveebanks_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Mechanical", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Mechanical_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("MunicipalHeritage", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("MunicipalHeritage_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("OpenDrains", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("OpenDrains_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("OpenSpaceFurniture", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("OpenSpaceFurniture_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("OtherStructures", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("OtherStructures_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Parks", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Parks_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Pathways", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Pathways_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Pits", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Pits_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("PlayEquipment", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("PlayEquipment_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Playgrounds", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Playgrounds_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Property", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Property_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Riverbanks", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Riverbanks_archived", "raterComments", "varchar", 8000, true));
            // The three Sealed... names keep positions k = 46 to 48 in this group, group entries
            // 91 to 96 and constructor entries 391 to 396.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SealedElementsIRIS", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SealedElementsIRIS_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SealedRoads", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SealedRoads_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SealedRoadsIRIS", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SealedRoadsIRIS_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Sewerage", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Sewerage_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerageEquipmentAndCivil", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerageEquipmentAndCivil_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerageLowPressure", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerageLowPressure_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SeweragePumps", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SeweragePumps_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerageRising", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerageRising_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerManholes", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerManholes_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerPlantAndEquipment", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerPlantAndEquipment_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerServices", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerServices_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerTreatFacility", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerTreatFacility_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerTreatmentSystems", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerTreatmentSystems_archived", "raterComments", "varchar", 8000, true));
            // Signals, k = 59, is at constructor entries 300 + 117 = 417 and 418.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Signals", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Signals_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Signs", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Signs_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("StorageStructure", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("StorageStructure_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("StreetFurniture", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("StreetFurniture_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("StreetLighting", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("StreetLighting_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("StreetTrees", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("StreetTrees_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Structures", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Structures_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("UnsealedRoads", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("UnsealedRoads_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterDams", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterDams_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterEquipmentAndCivil", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterEquipmentAndCivil_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterMains", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterMains_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterManholes", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterManholes_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterMetersAndService", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterMetersAndService_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterPlantAndEquipment", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterPlantAndEquipment_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterReservoirs", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterReservoirs_archived", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterTreatFacility", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterTreatFacility_archived", "raterComments", "varchar", 8000, true));
            // WaterTreatmentSystems, k = 75, is group entry 149. Its archived partner on the next
            // line is constructor entry 450, the end of the third group.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterTreatmentSystems", "raterComments", "varchar", 8000, true));
            // Last raterComments command. Every 8000-length command has now been added; only the
            // roadNumber group remains.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterTreatmentSystems_archived", "raterComments", "varchar", 8000, true));
            #endregion
            #region  roadNumber 
            // This fourth group, for roadNumber, passes length 254 instead of 8000 and keeps the
            // type name "varchar" and the final true. It is the only place 254 appears in the
            // constructor. The group fills entries 451 to 600, the last ones added, so a live
            // table k lands at 450 + 2k − 1.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Artworks", "roadNumber", "varchar", 254, true));
            // The archived table gets the same length, 254, as its live table. Changing the length
            // for roadNumber means changing all 150 lines of this group, not just the live ones.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Artworks_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Bridges", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Bridges_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Buildings", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Buildings_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BuildingsFunctionalSpaces", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BuildingsFunctionalSpaces_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BuildingsInfrastructure", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BuildingsInfrastructure_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BuildingsMarketValue", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BuildingsMarketValue_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BuildingsPlantAndEquipment", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BuildingsPlantAndEquipment_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BusShelters", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BusShelters_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BusStop", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BusStop_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("CarParks", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("CarParks_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Civil", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Civil_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Creeks", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Creeks_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Culverts", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Culverts_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Drains", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Drains_archived", "roadNumber", "varchar", 254, true));
            // ElectricalComponants, k = 15, is constructor entries 479 and 480 here. This is the
            // last group to carry this spelling.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("ElectricalComponants", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("ElectricalComponants_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("EquipmentAndFurniture", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("EquipmentAndFurniture_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("EquipmentAndPlant", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("EquipmentAndPlant_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("EquipmentRoads", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("EquipmentRoads_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("EquipmentSewerage", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("EquipmentSewerage_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("EquipmentWater", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("EquipmentWater_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Fleet", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Fleet_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("FleetPlantAndEquipment", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("FleetPlantAndEquipment_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Footpaths", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Footpaths_archived", "roadNumber", "varchar", 254, true));
            // GPT, k = 24, takes constructor entries 450 + 47 = 497 and 498.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("GPT", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("GPT_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("InfiltrationDevice", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("InfiltrationDevice_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("IntersectionRoads", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("IntersectionRoads_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Irrigation", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Irrigation_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Kerbs", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Kerbs_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("KerbsAndPits", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("KerbsAndPits_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Lagoon", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Lagoon_archived", "roadNumber", "varchar", 254, true));
            // Land, k = 31, is group entries 61 and 62 and constructor entries 511 and 512, with
            // length 254 like every other line in this group.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Land", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Land_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("LandfillCells", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("LandfillCells_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Leveebanks", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Leveebanks_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Mechanical", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Mechanical_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("MunicipalHeritage", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("MunicipalHeritage_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("OpenDrains", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("OpenDrains_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("OpenSpaceFurniture", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("OpenSpaceFurniture_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("OtherStructures", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("OtherStructures_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Parks", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Parks_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Pathways", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Pathways_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Pits", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Pits_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("PlayEquipment", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("PlayEquipment_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Playgrounds", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Playgrounds_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Property", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Property_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Riverbanks", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Riverbanks_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SealedElementsIRIS", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SealedElementsIRIS_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SealedRoads", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SealedRoads_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SealedRoadsIRIS", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SealedRoadsIRIS_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Sewerage", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Sewerage_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerageEquipmentAndCivil", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerageEquipmentAndCivil_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerageLowPressure", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerageLowPressure_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SeweragePumps", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SeweragePumps_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerageRising", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerageRising_archived", "roadNumber", "varchar", 254, true));
            // SewerManholes, k = 54, is at constructor entries 557 and 558. It is still ordered
            // after the five Sewerage... names.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerManholes", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerManholes_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerPlantAndEquipment", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerPlantAndEquipment_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerServices", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerServices_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerTreatFacility", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerTreatFacility_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerTreatmentSystems", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerTreatmentSystems_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Signals", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Signals_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Signs", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Signs_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("StorageStructure", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("StorageStructure_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("StreetFurniture", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("StreetFurniture_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("StreetLighting", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("StreetLighting_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("StreetTrees", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("StreetTrees_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Structures", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Structures_archived", "roadNumber", "varchar", 254, true));
            // UnsealedRoads, k = 66, gives constructor entries 581 and 582.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("UnsealedRoads", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("UnsealedRoads_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterDams", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterDams_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterEquipmentAndCivil", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterEquipmentAndCivil_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterMains", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterMains_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterManholes", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterManholes_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterMetersAndService", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterMetersAndService_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterPlantAndEquipment", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterPlantAndEquipment_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterReservoirs", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterReservoirs_archived", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterTreatFacility", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterTreatFacility_archived", "roadNumber", "varchar", 254, true));
            // WaterTreatmentSystems, k = 75, is constructor entry 599.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterTreatmentSystems", "roadNumber", "varchar", 254, true));
            // Final Add call. After it this constructor has added 600 commands: 4 column groups ×
            // 75 tables × 2 (live and archived). Every new instance repeats all 600 helper calls,
            // since nothing here is cached or shared between instances.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterTreatmentSystems_archived", "roadNumber", "varchar", 254, true));
            #endregion
        }
    }
}
