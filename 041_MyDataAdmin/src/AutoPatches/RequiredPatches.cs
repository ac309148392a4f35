/*
 * Builds the ordered list of IPatch objects for a caller to run; nothing here runs a patch. The
 * constructor turns the asset register's categories into a lookup keyed by Identifier, which stays
 * empty when no asset register service is given. It then registers every patch in turn through
 * addPatch, which keys each patch by its ID, so a reused ID is logged and aborts construction with
 * an exception. A few patches receive the services or the category lookup; most take no arguments.
 * Patches yields them in registration order, and Debug messages between registrations mark
 * labelled cut-off points among the per-patch log lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cysalix.Data.Database;
using log4net;
using MyData.Admin.AutoPatches.NormalisePatches;
using MyData.Admin.AutoPatches.PurgeObsoletePatches;
using MyData.Admin.AutoPatches.Patches;
using MyData.Admin.AutoPatches.Patches.AlignCatchment;
using MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches;
using MyData.Admin.AutoPatches.RemoveHealthColumnsPatches;
using MyData.Admin.AutoPatches.SPIPatches;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Patch;
using MyData.Components.Services;

namespace MyData.Admin.AutoPatches
{
	/// <summary>
	/// Holds one fixed sequence of patches per instance. Every instance rebuilds the same list from
	/// scratch in its constructor, and after that the list is only read through Patches.
	/// </summary>
	public class RequiredPatches
	{
		#region Fields

		/// <summary>
		/// Shared by all instances. It receives a Debug line for each registered patch, the cut-off
		/// markers written by the constructor, and an Error line just before a duplicate ID aborts
		/// construction.
		/// </summary>
		private static readonly ILog logger = LogManager.GetLogger(typeof(RequiredPatches));

		/// <summary>
		/// Keyed by IPatch.ID so that two patches cannot share an ID. The reference is readonly and
		/// set once in the constructor. Entries are only added, never removed, which keeps the
		/// standard Dictionary enumerating them in the order addPatch was called.
		/// </summary>
		private readonly Dictionary<Guid, IPatch> _lstPatchesToRun;

		#endregion

		#region Properties

		/// <summary>
		/// A patch's place in this sequence is set by the position of its addPatch call in the
		/// constructor. The numbers inside the class names do not set it, and in several places
		/// those numbers run out of order.
		/// </summary>
		public IEnumerable<IPatch> Patches
		{
			// Returns the dictionary's live Values collection rather than a copy. Nothing changes
			// the dictionary after construction, so repeated enumerations yield the same patches
			// in the same order.
			get { return _lstPatchesToRun.Values; }
		}

		#endregion

		#region Constructor

		/// <summary>
		/// All work happens here: the category lookup is built first, then the patches are
		/// registered one by one. assetRegisterService may be null and is checked; databaseService
		/// is handed on to the patches that take it without a check here. If any step throws,
		/// including a duplicate ID in addPatch, no instance is produced.
		/// </summary>
		public RequiredPatches(IAssetRegisterService assetRegisterService, IDatabaseService databaseService)
		{
			// Starts as an empty lookup so that the Drop patches further down receive an empty
			// dictionary, not null, when no asset register service is available.
			Dictionary<string, IAssetCategoryMetadata> lstAssetCategories = new Dictionary<string, IAssetCategoryMetadata>();
			// ToDictionary keys each category by its Identifier: categories with identifiers A and
			// B give a lookup with keys A and B. Two categories sharing an identifier make
			// ToDictionary throw ArgumentException, and a null identifier throws
			// ArgumentNullException. Either leaves the constructor before any patch is registered.
			if (assetRegisterService != null)
				lstAssetCategories = assetRegisterService.GetAllAssetCategories().ToDictionary(x => x.Identifier);

			// Created after the category lookup. Every addPatch call below appends to it, so
			// reordering those calls reorders Patches while each patch keeps its own ID.
			_lstPatchesToRun = new Dictionary<Guid, IPatch>();

			#region 1.5.3 base release + 16354, 16355
			//101/1232 Tree Roots, For Stored Procedure in SQL Server - recursive query (PostgreSQL compatible)
			addPatch(new ExecuteTreeRendering_ParentChild_StProc_Patch()); 

			//101/1356 Road Subgrades designCbr field needs higher precision
			addPatch(new ChangeRoadSubgradeCbrDataType());
			//Extend Last Name field on Contacts to 100 chars
			addPatch(new ExtendFieldSizeContacList());

			//101/1045 Migrate Data from Drain Start Node and Drain End Node - Required before deletion of StartManhole and EndManhole
			addPatch(new MigrateDrainStartNode());

            //replace outdated dll cysalix config data and plugin data
		    addPatch(new UpdateCategoryConfigurationPlugin());

			//Migrate all non-cu assets with Id >= 538879 into cus with Id >= 610000
			addPatch(new AssetIDTriggerUpdate());

			//101/1424 extend customer request field defect location data type to 1000
			addPatch(new ChangeCustomerRequestDefectLocationField());

			//101/1379 Entrace Field alter type to bool
			addPatch(new AlterPlayGrounds_Entrace_DataType_Patch());

			//101/902 Clean-up patch - migrates DisposeWDV and DisposedValue attributes to DisposalValue
			addPatch(new Merge_Delete_DisposeValues_CategoryConfig());


			//101/1693/1250 Change the Order of Clustered Index in AssetVersionChangeLogArchive Table from (AssetTypeId-UserOperationTransactionId-UpdatedDateTime) to (UserOperationTransactionId-UpdatedDateTime)
			addPatch(new ChangetheOrderofClusteredIndexinAvchiveTable());

			//101/1522 NormaliseData
			addPatch(new CombinationStateResultSizeUpdate());



			// These two close the 1.5.3 block, so they sit ahead of every patch registered after
			// it, and their Loading Patch lines precede the 1.5.3a marker in the log.
			addPatch(new AlterLevel2InspectionConditionType());
			// Follows AlterLevel2InspectionConditionType directly, so it comes right after that
			// type change in Patches.
			addPatch(new MigrateBuildingConditionToRawValue());
			//1.5.3 cut off --> 1.5.3 release: 16285-16353
			//1.5.3 release --> 1.5.3a release: 16354, 16355
			logger.Debug("1.5.3a 27056 cut-off");
			#endregion

			// First registration outside the 1.5.3 region. Region directives only group the
			// source; they have no effect on order or on which patches are kept.
			addPatch(new migrateFleetParts());

			//101/1125 - Lookup 1- acquiredFrom
			addPatch(new NormaliseColumns001_acquiredFrom());
			//101/1113 - Lookup 1 - constructedBy
			addPatch(new NormaliseColumns002_constructedBy());
			//101/1156 - Lookup 1 - legislationResponsibility
			addPatch(new NormaliseColumns003_legislationResponsibility());
			//101/1126 - Lookup 1 subCertNum
			addPatch(new NormaliseColumns004_subCertNum());
			//101/1109 special Reference
			addPatch(new NormaliseColumns005_legislationDemarcationDetails());
			//101/1134 Artwork, bridge, bus Shelter, drain, lagoon, park, Sewerage Valve  and Waterpumps 
			addPatch(new NormaliseColumns006_Bridges());
			//101/1130 Park, Sealed roads , WaterManholes and WaterPlantAndEquipment
			addPatch(new NormaliseColumns007_SealedRoads());
			//101/1131 additionalInformation,raterCompletedBy,raterCompletedOn,roadNumber
			addPatch(new NormaliseColumns008_addInf_raterCom_raterCom_roadNo());
			//101/1097 Retaining Walls Depth ,Diameter, Cap Dimensions,Materials/Retaining and Cut_Section Dimensions
			addPatch(new NormaliseColumns009DepNoPlanNoDimCapDimSizeDimQty());
			//1097 & 1132 Retaining Walls Depth ,Diameter, Cap Dimensions,Materials/Retaining and Cut_Section Dimensions, BuildingsInfrastructure and EduBuilding Number of Levels.
			//and 1 of variableManager editors as integer should have a max value otherwise go aggresive negative.
			addPatch(new NormaliseColumns012_UpdateScalingRaws());
		    
			//1107 - servicepotentialIndex lookupTable alteration.
			addPatch(new NormaliseColumns013_migrateBuildings001());
			// Has no comment of its own. It is placed straight after
			// NormaliseColumns013_migrateBuildings001, so it comes after that patch in Patches.
			addPatch(new MigrateBuildingServicePotentialIndex());
			//101/1110, 101/1240, 101/1241 - RetainingWall/Dimensions, gpt, gpt, Dimensions and PitsSPi
			addPatch(new NormaliseColumns014_streetTrees());
			//101/1116 - Land spatial data type Change
			addPatch(new NormaliseColumns015_intersections());
			// Has no comment of its own. It is placed after NormaliseColumns015_intersections and
			// ahead of NormaliseColumns017_roadsSPI.
			addPatch(new MigrateBridgeServicePotentialIndex());
			//101/1139 service potential index migrations on poolStructure and conditions waterreservoires too
			addPatch(new NormaliseColumns017_roadsSPI());
			//101/1138 - bridges in this patch
			addPatch(new NormaliseColumns018_pathways());
			//101/1140 - bus stop patches and 537 old/101 buildings condition lookup patch.
			addPatch(new NormaliseColumns019_busstop());
			//101/1128 fix - migrate data from the additional areas fields on roads. just move the data that's it.
			addPatch(new SplitAdditionalAreaInSealedRoads2());
			//101/1129, 101/1084 - buildmarketValue migration and when off-grid is selected it continues to rate as on grid by default
			addPatch(new NormaliseColumns020_buildMarketValue());
			//101/1104 - migrate accUnit from holistic raw into condScore
			addPatch(new NormaliseColumns021_HolisticRaws());
			//101/1135 - planning number in building infrastructure constatdate
			addPatch(new NormaliseColumns022_PlanNumber_constDate());
			//101/1428 - Consolidate Business Rules for Geographic Components: Query: "Suburb"
			//Also migrates data to the new Locations table which the Geographic component uses.
			addPatch(new MigrateGlobalLocationFields());
			//101/1143 - postcode migration
			addPatch(new NormaliseColumns023_Postcode());
			//101/1831 - Service Potential Index - Not using 1.5.3 setting when adding an old asset.
			logger.Debug("1.5.5 cut-off");
			// First patch after the 1.5.5 marker. Its Loading Patch line and those of the
			// NormaliseColumns patches that follow appear after that marker in the debug log.
			addPatch(new NormaliseColumns024_DrainsSPI());
			addPatch(new NormaliseColumns025_Drains());
			addPatch(new NormaliseColumns026_heritageBuilding());
			addPatch(new NormaliseColumns027_addInf_description());
			addPatch(new NormaliseColumns028_owner_ownership());
			// NormaliseColumns029_Postcode2 comes well after NormaliseColumns023_Postcode, with
			// the drains, heritage, description and owner patches between them.
			addPatch(new NormaliseColumns029_Postcode2());
			addPatch(new NormaliseColumns030_Roadname());
			addPatch(new NormaliseColumns031_RoadType());

			// The only registration between NormaliseColumns031 and the 1.5.6 marker.
			addPatch(new RelabelAgreementRequiredValue());
		    // Markers are plain Debug messages: they neither register nor skip patches, and they
		    // only reach the log when Debug output is enabled for this logger.
		    logger.Debug("1.5.6 cut-off");
			// Logged straight after the 1.5.6 marker with nothing registered between them, so no
			// Loading Patch line separates the two markers in the log.
			logger.Debug("1.5.7 cut-off");

			// The NormaliseColumns numbering resumes at 032 here, continuing the series that
			// stopped at 031 before the two markers.
			addPatch(new NormaliseColumns032_StreetLighting());
			addPatch(new NormaliseColumns033_Irrigation());
			addPatch(new NormaliseColumns034_IrrigationMatrices());
			addPatch(new NormaliseColumns035_ValuerValuatonDate());
			addPatch(new NormaliseColumns036_Riskcomboboxes());
		    addPatch(new NormaliseColumns037GptContractor());
            addPatch(new NormaliseColumns038GptspiCalcs());
		    addPatch(new NormaliseColumns039GptSPIValues());
		    addPatch(new NormaliseColumns040HousingSiteUnit());
            addPatch(new MunicpalHeritageColumnWidth());
           // First patches that take constructor arguments. assetRegisterService is passed on as
           // received, so it is null here whenever the constructor was given null; only the
           // category lookup above substitutes an empty value.
           addPatch(new CreateMissingAcquisitionRowsforSplits(assetRegisterService, databaseService));
            // Registered straight after CreateMissingAcquisitionRowsforSplits with the same two
            // services, so the two split-related patches sit back to back in Patches.
            addPatch(new MigrateSplitAssetDatatouseitWithoutReevaluating(assetRegisterService, databaseService));
            // SplitAdditionalAreaInSealedRoads2 was registered much earlier, before the 1.5.5
            // marker, so this class comes well after it in Patches.
            addPatch(new SplitAdditionalAreaInSealedRoads_Archive());
            addPatch(new NormaliseColumns041BridgeLvl2());
		    addPatch(new NormaliseColumns042Iris());
		    addPatch(new AssetMergeUsedEngineCodeOnly());
             addPatch(new UpdateSubAssetAssociationDate());
            logger.Debug("1.5.8 cut-off");
            // This patch and the next three take the asset register and database services; the two
            // timestamp patches also get a third argument.
            addPatch(new UpdateTreatmentComponentName(assetRegisterService, databaseService));
            addPatch(new UpdateDisposedAssetsDisposedDateForAFR(assetRegisterService, databaseService));
            // Both timestamp patches receive CysalixDataTableHelper.DefaultCreator.Instance as
            // their third argument, read separately for each call.
            addPatch(new UpdateMergeTimestamps6milliseconds(assetRegisterService, databaseService, CysalixDataTableHelper.DefaultCreator.Instance));
            addPatch(new UpdateImpairTimestamps6Milliseconds(assetRegisterService, databaseService, CysalixDataTableHelper.DefaultCreator.Instance));
            // From here to the bridges entries the NormaliseColumns numbers run in sequence from
            // 043 to 084. The only other patch among them is
            // TreatmentsBridgesRenameMiscComponents.
            addPatch(new NormaliseColumns043CarparksRawDataTypes());
            addPatch(new TreatmentsBridgesRenameMiscComponents());
            addPatch(new NormaliseColumns044_ParkEquipment_SPI());
            addPatch(new NormaliseColumns045CivilSpi());
            addPatch(new NormaliseColumns046CreeksSpi());
            addPatch(new NormaliseColumns047Creeks());
            addPatch(new NormaliseColumns048CreekspermitExp());
            addPatch(new NormaliseColumns049ElectricalComponantsSpi());
            addPatch(new NormaliseColumns050EquipmentAndFurnitureSpi());
            addPatch(new NormaliseColumns051EquipmentAndPlantSpi());
            addPatch(new NormaliseColumns052FleetSpi());
            addPatch(new NormaliseColumns053FleetPlantAndEquipmentSpi());
            addPatch(new NormaliseColumns054InfiltrationDeviceSpi());
            addPatch(new NormaliseColumns055InfiltrationDeviceDimensions());
            addPatch(new NormaliseColumns056KerbsSpi());
            addPatch(new NormaliseColumns057KerbsConditions());
            addPatch(new NormaliseColumns058LagoonSpi());
            addPatch(new NormaliseColumns059LagoonCondition());
            addPatch(new NormaliseColumns060WaterdamsCondition());
            addPatch(new NormaliseColumns061LeveebanksSpi());
            addPatch(new NormaliseColumns062LeveebanksDimensions());
            addPatch(new NormaliseColumns063LeveebanksDataType());
            addPatch(new NormaliseColumns064MechanicalSpi());
            addPatch(new NormaliseColumns065MunicipalHeritageSpi());
            addPatch(new NormaliseColumns066OpenSpaceFurnitureSpi());
            addPatch(new NormaliseColumns067OpenDrainsSpi());
            addPatch(new NormaliseColumns068OpenDrainsDimensions());
            addPatch(new NormaliseColumns069OtherStructuresSpi());
            addPatch(new NormaliseColumns070GptSpi());
            addPatch(new NormaliseColumns071GptDimensions());
            addPatch(new NormaliseColumns072ParkEquipmentSpi());
            addPatch(new NormaliseColumns073PitsSpi());
            addPatch(new NormaliseColumns074PitDimensions());
            addPatch(new NormaliseColumns075StreetFurnitureSpi());
            addPatch(new NormaliseColumns076EquipmentRoadsKerbSpi());
            addPatch(new NormaliseColumns077EquipmentRoadsApronSpi());
            addPatch(new NormaliseColumns078EquipmentRoadsinfillSpi());
            addPatch(new NormaliseColumns079EquipmentRoadsmainSpi());
            addPatch(new NormaliseColumns080BridgesSuperStr());
            addPatch(new NormaliseColumns081BridgesSubStr());
            addPatch(new NormaliseColumns082BridgesUnit());
            addPatch(new NormaliseColumns083BridgesCulvert());
            addPatch(new NormaliseColumns084BridgesCulvertArchived());

            // Registered after UpdateSubAssetAssociationDate and after the two split patches that
            // take the same services, so it comes later than all three in Patches.
            addPatch(new UpdateSplitAssociationDateFix(assetRegisterService, databaseService));
            addPatch(new UpdatePMProgramAssetCategory());
            // NormaliseColumns numbering continues from 085 after the two unnumbered patches
            // above.
            addPatch(new NormaliseColumns085RoadsIRISPavementSubBase());
            addPatch(new NormaliseColumns086CarParks());
            addPatch(new NormaliseColumns087BuildFunctAss2legComptolegvComp());
            addPatch(new NormaliseColumns088PropertyTitle());
            addPatch(new NormaliseColumns089buildingsLongFieldnames());
            addPatch(new NormaliseColumns090buildingsLongFieldnames2());
            addPatch(new NormaliseColumns091buildingsLongFieldnames3());
            addPatch(new NormaliseColumns092BuildingsInfraLongFnam());
            addPatch(new NormaliseColumns093KerbsandPitsLongFnames());
            addPatch(new NormaliseColumns094RoadsPavementSubBase());
            addPatch(new NormaliseColumns095BuildingsLegacyFields());
		    // Last registration before the 1.5.9 marker.
		    addPatch(new SplitPermissionNodes());

			logger.Debug("1.5.9 cut-off");

			#region new for 1.5.10
            // The 1.5.10 region runs from here through ValuerGeneralFieldTypeChange and spans
            // several later markers, so region boundaries and marker labels do not line up.
            addPatch(new NormaliseColumns096ParentId());
		    logger.Debug("1.5.10/1.5.11 cut-off");
            // Takes only the asset register service, which may be null as it was passed to the
            // constructor.
            addPatch(new UpdateArchiveAccumulatedDepreciation(assetRegisterService));
            addPatch(new SplitDataExchangePermissions_0134());
            // The message starts with a slash and is logged exactly as written.
            logger.Debug("/1.6.0 cut-off");
            //NormaliseSPI0000MigrateSeverityTo0Or1 needs to always run before NormaliseSPI000LookupTable
            addPatch(new NormaliseSPI0000MigrateSeverityTo0Or1());
            // The SPI series continues at 004 next. NormaliseSPI001, 002 and 003 are registered
            // much later, after the property and land SPI patches, so SPI numbers do not give
            // their order in Patches.
            addPatch(new NormaliseSPI000LookupTable());
            addPatch(new NormaliseSPI004BusSheltersFitouts());
            addPatch(new NormaliseSPI005BusSheltersRoof());
            addPatch(new NormaliseSPI006BusSheltersFloor());
            addPatch(new NormaliseSPI007BusSheltersEnvelope());
            addPatch(new NormaliseSPI008BusSheltersSPIUnit());
            // This NormaliseColumns patch is placed ahead of car park SPI patches 009 to 012, so
            // it comes first in Patches. The same pattern repeats for culverts, sewer services and
            // sewer manholes below.
            addPatch(new NormaliseColumns097CarparksControlsType());
            addPatch(new NormaliseSPI009CarparksSurface());
            addPatch(new NormaliseSPI010CarparksPavement());
            addPatch(new NormaliseSPI011CarparkspavSubbase());
            addPatch(new NormaliseSPI012CarparksFormation());
            addPatch(new NormaliseColumns098CulvertsControlType());
            addPatch(new NormaliseSPI013CulvertsMain());
            addPatch(new NormaliseSPI014CulvertsWingwall());
            addPatch(new NormaliseSPI015CulvertsMisc());
            addPatch(new NormaliseSPI016PitsAPIACI());
            addPatch(new NormaliseSPI017PitssSPI());
            addPatch(new NormaliseSPI018IrrigationSPI());
            // The water SPI patches come in pairs: an APIACI patch, then an SPI patch with the
            // same name, and this holds through 030.
            addPatch(new NormaliseSPI019WaterTreatmentSystemssAPIACI());
            addPatch(new NormaliseSPI020WaterTreatmentSystemssSPI());
            addPatch(new NormaliseSPI021WaterTreatFacilitysAPIACI());
            addPatch(new NormaliseSPI022WaterTreatFacilitysSPI());
            addPatch(new NormaliseSPI023WaterReservoirssAPIACI());
            addPatch(new NormaliseSPI024WaterReservoirssSPI());
            addPatch(new NormaliseSPI025WaterPumpssAPIACI());
            addPatch(new NormaliseSPI026WaterPumpssSPI());
            addPatch(new NormaliseSPI027SeweragePumpssAPIACI());
            addPatch(new NormaliseSPI028SeweragePumpssSPI());
            addPatch(new NormaliseSPI029WaterPlantAndEquipmentsAPIACI());
            addPatch(new NormaliseSPI030WaterPlantAndEquipmentsSPI());
            // Two more NormaliseColumns patches are interleaved with the SPI entries here.
            addPatch(new NormaliseColumns099PitWidthtoLength());
            addPatch(new NormaliseColumns100FleetUsageType());
            // NormaliseColumns102 is registered before NormaliseColumns101. Patches follows these
            // calls, so 102 comes first.
            addPatch(new NormaliseColumns102AssetSignsHealthIndex());
            // Placed directly before the sewerage low pressure SPI patches 031 and 032.
            addPatch(new NormaliseColumns101AssetSewerageLowPressure());
            addPatch(new NormaliseSPI031SewerageLowPressuresAPIACI());
            addPatch(new NormaliseSPI032SewerageLowPressuresSPI());
            addPatch(new NormaliseSPI033WaterMetersAndServicesAPIACI());
            addPatch(new NormaliseSPI034WaterMetersAndServicesSPI());
            addPatch(new NormaliseSPI035WaterManholesAPIACI());
            addPatch(new NormaliseSPI036WaterManholesSPI());

            // The APIACI-then-SPI pairing resumes here for water mains and continues through most
            // of the entries up to 064.
            addPatch(new NormaliseSPI037WaterMainsAPIACI());
            addPatch(new NormaliseSPI038WaterMainsSPI());
            addPatch(new NormaliseSPI039WaterEquipmentAndCivilAPIACI());
            addPatch(new NormaliseSPI040WaterEquipmentAndCivilSPI());
            addPatch(new NormaliseSPI041WaterDamsAPIACI());
            addPatch(new NormaliseSPI042WaterDamsSPI());
            addPatch(new NormaliseSPI043SignsSignSPI());
            addPatch(new NormaliseSPI044SignsSupportSPI());
            addPatch(new NormaliseSPI045SewerTreatmentSystemsAPIACI());
            addPatch(new NormaliseSPI046SewerTreatmentSystemsSPI());
            addPatch(new NormaliseSPI047SewerTreatFacilityAPIACI());
            addPatch(new NormaliseSPI048SewerTreatFacilitySPI());
            // Registered just before the sewer services SPI pair, the same way as the car park and
            // culvert column patches above.
            addPatch(new NormaliseColumns103SewerServicesTieFields());
            addPatch(new NormaliseSPI049SewerServicesAPIACI());
            addPatch(new NormaliseSPI050SewerServicesSPI());
            addPatch(new NormaliseSPI051SewerPlantAndEquipmentAPIACI());
            addPatch(new NormaliseSPI052SewerPlantAndEquipmentSPI());
            // Comes ahead of the sewer manholes SPI pair, so it precedes both of those patches in
            // Patches.
            addPatch(new NormaliseColumns104SewerManholesLintelField());
            addPatch(new NormaliseSPI053SewerManholesAPIACI());
            addPatch(new NormaliseSPI054SewerManholesSPI());
            addPatch(new NormaliseSPI055SewerageRisingAPIACI());
            addPatch(new NormaliseSPI056SewerageRisingSPI());
            addPatch(new NormaliseSPI057SewerageEquipmentAndCivilAPIACI());
            addPatch(new NormaliseSPI058SewerageEquipmentAndCivilSPI());
            addPatch(new NormaliseSPI059SewerageAPIACI());
            addPatch(new NormaliseSPI060SewerageSPI());
            addPatch(new NormaliseSPI061EquipmentSewerageAPIACI());
            addPatch(new NormaliseSPI062EquipmentSewerageSPI());
            addPatch(new NormaliseSPI063EquipmentWaterAPIACI());
            addPatch(new NormaliseSPI064EquipmentWaterSPI());
            addPatch(new NormaliseSPI065SignalsSPI());
            addPatch(new NormaliseSPI066SignalsStructure());
            addPatch(new NormaliseSPI067SignalsLantern());
            addPatch(new NormaliseSPI068SignalsController());
            addPatch(new NormaliseSPI069SignalsCablePit());
            addPatch(new NormaliseSPI070StructuresAPIACI());
            addPatch(new NormaliseSPI071StructuresSPI());
            // From 072 to 088 every entry is an APIACI patch, one per name, with no SPI patch
            // between them.
            addPatch(new NormaliseSPI072CivilAPIACI());
            addPatch(new NormaliseSPI073ElectricalComponantsAPIACI());
            addPatch(new NormaliseSPI074EquipmentAndFurnitureAPIACI());
            addPatch(new NormaliseSPI075EquipmentAndPlantAPIACI());
            addPatch(new NormaliseSPI076FleetAPIACI());
            addPatch(new NormaliseSPI077FleetPlantAndEquipmentAPIACI());
            addPatch(new NormaliseSPI078GPTAPIACI());
            addPatch(new NormaliseSPI079InfiltrationDeviceAPIACI());
            addPatch(new NormaliseSPI080KerbsAPIACI());
            addPatch(new NormaliseSPI081LagoonAPIACI());
            addPatch(new NormaliseSPI082LeveebanksAPIACI());
            addPatch(new NormaliseSPI083MechanicalAPIACI());
            addPatch(new NormaliseSPI084MunicipalHeritageAPIACI());
            addPatch(new NormaliseSPI085OpenDrainsAPIACI());
            addPatch(new NormaliseSPI086OpenSpaceFurnitureAPIACI());
            addPatch(new NormaliseSPI087OtherStructuresAPIACI());
            addPatch(new NormaliseSPI088ParkInfrastructureAPIACI());
            // From 089 to 143 every entry is an SPI-named patch, one per name, with no APIACI
            // patches among them.
            addPatch(new NormaliseSPI089BridgesCulvertSPI());
            addPatch(new NormaliseSPI090BridgesMiscSPI());
            addPatch(new NormaliseSPI091BridgesGuardRailSPI());
            addPatch(new NormaliseSPI092BridgesSubStrSPI());
            addPatch(new NormaliseSPI093BridgesSuperStrSPI());
            addPatch(new NormaliseSPI094BridgesSurfaceSPI());
            addPatch(new NormaliseSPI095BuildingsFitoutsIntSPI());
            addPatch(new NormaliseSPI096BuildingsFitoutsSPI());
            addPatch(new NormaliseSPI097BuildingsRoofSPI());
            addPatch(new NormaliseSPI098BuildingsElectricalSPI());
            addPatch(new NormaliseSPI099BuildingsFireSPI());
            addPatch(new NormaliseSPI100BuildingsHydraulicsSPI());
            addPatch(new NormaliseSPI101BuildingsServicesSPI());
            addPatch(new NormaliseSPI102BuildingsOtherSPI());
            addPatch(new NormaliseSPI103BuildingsSecuritySPI());
            addPatch(new NormaliseSPI104BuildingsTransportSPI());
            addPatch(new NormaliseSPI105BuildingsSiteInfSPI());
            addPatch(new NormaliseSPI106BuildingsSiteServSPI());
            addPatch(new NormaliseSPI107BuildingsFloorSPI());
            addPatch(new NormaliseSPI108BuildingsEnvelopeSPI());
            addPatch(new NormaliseSPI109BuildingsMarketValueMainSPI());
            addPatch(new NormaliseSPI110BusStopMainSPI());
            addPatch(new NormaliseSPI111CivilMainSPI());
            addPatch(new NormaliseSPI112ConduitConduitSPI());
            addPatch(new NormaliseSPI113ConduitMiscSPI());
            addPatch(new NormaliseSPI114CreeksMainSPI());
            addPatch(new NormaliseSPI115DrainsMiscSPI());
            addPatch(new NormaliseSPI116DrainsOutletSPI());
            addPatch(new NormaliseSPI117DrainsPipeSPI());
            addPatch(new NormaliseSPI118ElectricalComponantsMainSPI());
            addPatch(new NormaliseSPI119EquipmentAndFurnitureMainSPI());
            addPatch(new NormaliseSPI120EquipmentAndPlantMainSPI());
            addPatch(new NormaliseSPI121EquipmentRoadsApronSPI());
            addPatch(new NormaliseSPI122EquipmentRoadsInfillSPI());
            addPatch(new NormaliseSPI123EquipmentRoadsKerbSPI());
            addPatch(new NormaliseSPI124EquipmentRoadsMainSPI());
            addPatch(new NormaliseSPI125FleetMainSPI());
            addPatch(new NormaliseSPI126FleetPlantAndEquipmentMainSPI());
            addPatch(new NormaliseSPI127GPTMainSPI());
            addPatch(new NormaliseSPI128HousingBuildingsERCSPI());
            addPatch(new NormaliseSPI129HousingHardSurfacesMainSPI());
            addPatch(new NormaliseSPI130HousingLandscapingMainSPI());
            addPatch(new NormaliseSPI131ICTMainSPI());
            addPatch(new NormaliseSPI132ICTMiscSPI());
            addPatch(new NormaliseSPI133InfiltrationDeviceMainSPI());
            addPatch(new NormaliseSPI134IntersectionRoadsApronSPI());
            addPatch(new NormaliseSPI135IntersectionRoadsInfillSPI());
            addPatch(new NormaliseSPI136IntersectionRoadsMainSPI());
            addPatch(new NormaliseSPI137KerbsMainSPI());
            addPatch(new NormaliseSPI138LagoonMainSPI());
            addPatch(new NormaliseSPI139LeveebanksMainSPI());
            addPatch(new NormaliseSPI140MarineStructuresMiscSPI());
            addPatch(new NormaliseSPI141MarineStructuresStructureSPI());
            addPatch(new NormaliseSPI142MechanicalMainSPI());
            addPatch(new NormaliseSPI143MunicipalHeritageMainSPI());

            // Sits between NormaliseSPI143 and NormaliseSPI179. The SPI numbering jumps at this
            // point, and this placement is what fixes the patch's order in Patches.
            addPatch(new MigrateBuildingsInfrastructureConditionToRawValue());

            // The eight buildings infrastructure unit patches, 179 to 186, run in the order
            // written, before the buildings plant and housing other structures SPI patches.
            addPatch(new NormaliseSPI179BuildingsInfrastructurefloorSPIUnit());
            addPatch(new NormaliseSPI180BuildingsInfrastructureenvelopeSPIUnit());
            addPatch(new NormaliseSPI181BuildingsInfrastructureroofSPIUnit());
            addPatch(new NormaliseSPI182BuildingsInfrastructuretransportSPIUnit());
            addPatch(new NormaliseSPI183BuildingsInfrastructurefireSPIUnit());
            addPatch(new NormaliseSPI184BuildingsInfrastructurefitoutSPIUnit());
            addPatch(new NormaliseSPI185BuildingsInfrastructureservicesSPIUnit());
            addPatch(new NormaliseSPI186BuildingsInfrastructurefitoutsIntSPIUnit());
            addPatch(new NormaliseSPI187BuildingsPlantAndEquipmentSPI());
            addPatch(new NormaliseSPI188HousingOtherStructuresSPI());
            // The three landfill cell column patches come before the landfill cells SPI patch.
            addPatch(new NormaliseColumns105LandfillCellsdateOpen());
            addPatch(new NormaliseColumns106LandfillCellsdateClosed());
            addPatch(new NormaliseColumns107LandfillCellslastBurntOn());
            addPatch(new NormaliseSPI189LandfillCellsSPI());
            addPatch(new NormaliseSPI190LandFenceSPI());
            addPatch(new NormaliseColumns108SignalsOwner());
            addPatch(new NormaliseColumns109WaterMetersAndServiceOwner());
            addPatch(new NormaliseSPI191ParksOpenSpace());
            addPatch(new NormaliseSPI192ParksHardSurface());
            // The two playground fence column patches come before the four playground SPI patches,
            // and the playground condition score patch follows those four.
            addPatch(new NormaliseColumns110PlaygroundsfenceLength());
            addPatch(new NormaliseColumns111PlaygroundsfenceHeight());
            addPatch(new NormaliseSPI193PlaygroundsPlaygroundSPI());
            addPatch(new NormaliseSPI194PlaygroundsStructSPI());
            addPatch(new NormaliseSPI195PlaygroundsFenceSPI());
            addPatch(new NormaliseSPI196PlaygroundsSoftSPI());
            addPatch(new NormaliseColumns112PlaygroundConditionScores());
            addPatch(new NormaliseSPI197RiverbanksmainSPI());
            addPatch(new NormaliseSPI198FootpathsLeft());
            addPatch(new NormaliseSPI199FootpathsRight());
            // Seven sealed roads unit column patches are registered before the five sealed roads
            // IRIS SPI patches.
            addPatch(new NormaliseColumns113SealedRoadsSurfaceUnit());
            addPatch(new NormaliseColumns114SealedRoadsPavementUnit());
            addPatch(new NormaliseColumns115SealedRoadsPavSubBasUnit());
            addPatch(new NormaliseColumns116SealedRoadsLeftShoulderUnit());
            addPatch(new NormaliseColumns117SealedRoadsRightShoulderUnit());
            addPatch(new NormaliseColumns118SealedRoadsFormationUnit());
            addPatch(new NormaliseColumns119SealedRoadsLandUnit());
            addPatch(new NormaliseSPI200SealedRoadsIRISlandSPI());
            addPatch(new NormaliseSPI201SealedRoadsIRISPavementSPI());
            addPatch(new NormaliseSPI202SealedRoadsIRISpavSubbaseSPI());
            addPatch(new NormaliseSPI203SealedRoadsIRISsurfaceSPI());
            addPatch(new NormaliseSPI204SealedRoadsIRISformationSPI());
            // Both IRIS additional-area split patches come after every sealed roads IRIS SPI patch
            // above.
            addPatch(new SplitAdditionalAreaInSealedRoadsIRIS());
            addPatch(new SplitAdditionalAreaInSealedRoadsIRIS2());

            addPatch(new NormaliseSPI205PropertyRebuildSPI());
			addPatch(new NormaliseSPI206PropertyMain());
            addPatch(new NormaliseSPI207KerbsAndPitsLeft());
            addPatch(new NormaliseSPI208KerbsAndPitsRight());
            addPatch(new NormaliseSPI209KerbsAndPitsTrafficIsland());
            addPatch(new NormaliseSPI210UnsealedRoadsformationSPI());
            addPatch(new NormaliseSPI211UnsealedRoadsPavementSPI());
            addPatch(new NormaliseSPI212BuildingsFunctionalSpacesUnit());
			addPatch(new NormaliseSPI213LandSPI());
			// Registered after NormaliseSPI213LandSPI, so in Patches it follows SPI 004 to 213 and
			// precedes SPI 002, 003 and 214.
			addPatch(new NormaliseSPI001ArtworksSpi());
			// The twelve agreement patches go building, then land, then property, each in the
			// order date withdrawn, rent PA, rent PM, bond.
			addPatch(new NormaliseColumns120BuildingAgreementsDateWithdrawnConvertToDate());
			addPatch(new NormaliseColumns121BuildingAgreementsRentPAConvertToDouble());
			addPatch(new NormaliseColumns122BuildingAgreementsRentPMConvertToDouble());
			addPatch(new NormaliseColumns123BuildingAgreementsBondConvertToDouble());
			addPatch(new NormaliseColumns124LandAgreementsDateWithdrawnConvertToDate());
			addPatch(new NormaliseColumns125LandAgreementsRentPAConvertToDouble());
			addPatch(new NormaliseColumns126LandAgreementsRentPMConvertToDouble());
			addPatch(new NormaliseColumns127LandAgreementsBondConvertToDouble());
			addPatch(new NormaliseColumns128PropertyAgreementsDateWithdrawnConvertToDate());
			addPatch(new NormaliseColumns129PropertyAgreementsRentPAConvertToDouble());
			addPatch(new NormaliseColumns130PropertyAgreementsRentPMConvertToDouble());
			addPatch(new NormaliseColumns131PropertyAgreementsBondConvertToDouble());
			addPatch(new NormaliseColumns132GptCollectionTotalWeightConvertToDouble());
			// Five BuildEssentialService patches follow in a row, one per named service.
			addPatch(new NormaliseColumns133BuildEssentialServiceMigrateFireHose());
			addPatch(new NormaliseColumns134BuildEssentialServiceMigrateEmergencyLighting());
			addPatch(new NormaliseColumns135BuildEssentialServiceMigrateFireExtinguisher());
			addPatch(new NormaliseColumns136BuildEssentialServiceMigrateFireHydrant());
			addPatch(new NormaliseColumns137BuildEssentialServiceMigrateFireBlanket());
			// NormaliseSPI002 and 003 are registered here, after NormaliseSPI001, and 002 directly
			// precedes 003.
			addPatch(new NormaliseSPI002StorageStructuresAPIACI());
			addPatch(new NormaliseSPI003StorageStructuresSPI());
            addPatch(new NormaliseColumns138BridgesSuperStrCombo());
            addPatch(new NormaliseColumns139BridgesSubStrCombo());
            logger.Debug("1.6.2.33703 cut-off");
            // The only NormaliseSPI patch that takes a constructor argument. The asset register
            // service it receives is null whenever the constructor was given null.
            addPatch(new NormaliseSPI214changeReasonMDCB(assetRegisterService));
            addPatch(new NormaliseColumns141BuildingsMarketValueConditions());
            logger.Debug("1.6.2 HF1 cut-off");
			addPatch(new NormaliseColumns142ParkPassiveAreasDimensions());
			addPatch(new NormaliseColumns143ChronologyDatatypes());
			addPatch(new NormaliseColumns144WaterManholesDimensions());
            addPatch(new NormaliseColumns145WaterMetersAndServiceDatatypes());
            addPatch(new NormaliseColumns146CarParksCbrDatatype());
            addPatch(new NormaliseColumns147BridgeLvl2InspectionUnitDataType());
            // One of two patches, with CleanupPatches below, that take only the database service.
            addPatch(new UpdateComponentNamelySpecificTreatments(databaseService));
            logger.Debug("1.6.4.34995 cut-off");
            addPatch(new AddFleetSummaryFieldReminders());
            logger.Debug("1.6.6 cut-off");
            addPatch(new CleanupPatches(databaseService));
			addPatch(new UpdateBlankSurnamesinContacts());
            // Reimplemented so that variable manager editors conform to the settings where they are declared.
            logger.Debug("1.6.7 cut-off");
			addPatch(new RemoveVariableManagerSmpGridPageSize());
			addPatch(new FleetLubricationStatus_accUnitFieldTypeChange());
			 addPatch(new MigrateSignInfoToMdList());
			 // Last registration inside the 1.5.10 region. The Base 100 purge patches follow.
			 addPatch(new ValuerGeneralFieldTypeChange());
			#endregion
			// 103 Columns should be purged at this point, but not tables.

			#region Base 100 operations
			addPatch(new PurgeObsoleteColumns001_Artworks());
			// Each purge patch is numbered 001 to 104 within its own series. The same category has
			// a different number in the risk and health-column series further down: Kerbs is 039
			// here and 041 there.
			addPatch(new PurgeObsoleteColumns002_Bores());
			addPatch(new PurgeObsoleteColumns003_Bridges());
			addPatch(new PurgeObsoleteColumns004_Buildings());
			addPatch(new PurgeObsoleteColumns005_BuildingsMarketValue());
			addPatch(new PurgeObsoleteColumns006_EquipmentAndFurniture());
			addPatch(new PurgeObsoleteColumns007_BuildingsFunctionalSpaces());
			addPatch(new PurgeObsoleteColumns008_BuildingsInfrastructure());
			addPatch(new PurgeObsoleteColumns009_BuildingsPlantAndEquipment());
			addPatch(new PurgeObsoleteColumns010_BusShelters());
			addPatch(new PurgeObsoleteColumns011_BusStop());
			addPatch(new PurgeObsoleteColumns012_CarParks());
			addPatch(new PurgeObsoleteColumns013_ChemicalStructures());
			addPatch(new PurgeObsoleteColumns014_Civil());
			addPatch(new PurgeObsoleteColumns015_ControlSystems());
			addPatch(new PurgeObsoleteColumns016_Creeks());
			addPatch(new PurgeObsoleteColumns017_Culverts());
			addPatch(new PurgeObsoleteColumns018_EDUBuildingsFunctionalSpaces());
			addPatch(new PurgeObsoleteColumns019_ElectricalComponants());
			addPatch(new PurgeObsoleteColumns020_ConduitPits());
			addPatch(new PurgeObsoleteColumns021_Conduit());
			addPatch(new PurgeObsoleteColumns022_EquipmentAndPlant());
			addPatch(new PurgeObsoleteColumns023_Fences());
			addPatch(new PurgeObsoleteColumns024_Fleet());
			addPatch(new PurgeObsoleteColumns025_FleetPlantAndEquipment());
			addPatch(new PurgeObsoleteColumns026_Footpaths());
			addPatch(new PurgeObsoleteColumns027_HousingBuildings());
			addPatch(new PurgeObsoleteColumns028_HousingFunctionalSpaces());
			addPatch(new PurgeObsoleteColumns029_HousingHardSurfaces());
			addPatch(new PurgeObsoleteColumns030_HousingLandscaping());
			addPatch(new PurgeObsoleteColumns031_HousingOtherStructures());
			addPatch(new PurgeObsoleteColumns032_HousingPlantAndEquipment());
			addPatch(new PurgeObsoleteColumns033_HousingProperty());
			addPatch(new PurgeObsoleteColumns034_ICT());
			addPatch(new PurgeObsoleteColumns035_InfiltrationDevice());
			addPatch(new PurgeObsoleteColumns036_Instrumentation());
			addPatch(new PurgeObsoleteColumns037_IntersectionRoads());
			addPatch(new PurgeObsoleteColumns038_Irrigation());
			addPatch(new PurgeObsoleteColumns039_Kerbs());
			addPatch(new PurgeObsoleteColumns040_KerbsAndPits());
			addPatch(new PurgeObsoleteColumns041_Lagoon());
			addPatch(new PurgeObsoleteColumns042_Land());
			addPatch(new PurgeObsoleteColumns043_LandfillCells());
			addPatch(new PurgeObsoleteColumns044_Leveebanks());
			addPatch(new PurgeObsoleteColumns045_StreetLighting());
			addPatch(new PurgeObsoleteColumns046_MarineStructures());
			addPatch(new PurgeObsoleteColumns047_Mechanical());
			addPatch(new PurgeObsoleteColumns048_MunicipalHeritage());
			addPatch(new PurgeObsoleteColumns049_OpenDrains());
			addPatch(new PurgeObsoleteColumns050_OpenSpaceFurniture());
			addPatch(new PurgeObsoleteColumns051_OpenSpaceTrees());
			addPatch(new PurgeObsoleteColumns052_OtherStructures());
			addPatch(new PurgeObsoleteColumns053_ParkActiveAreas());
			addPatch(new PurgeObsoleteColumns054_PlayEquipment());
			addPatch(new PurgeObsoleteColumns055_ParkFormalAssets());
			addPatch(new PurgeObsoleteColumns056_ParkInfrastructure());
			addPatch(new PurgeObsoleteColumns057_ParkPassiveAreas());
			addPatch(new PurgeObsoleteColumns058_Parks());
			addPatch(new PurgeObsoleteColumns059_Pathways());
			addPatch(new PurgeObsoleteColumns060_Playgrounds());
			addPatch(new PurgeObsoleteColumns061_PoolStructures());
			addPatch(new PurgeObsoleteColumns062_Property());
			addPatch(new PurgeObsoleteColumns063_RetainingWalls());
			addPatch(new PurgeObsoleteColumns064_Riverbanks());
			addPatch(new PurgeObsoleteColumns065_SealedRoads());
			addPatch(new PurgeObsoleteColumns066_SealedRoadsIRIS());
			addPatch(new PurgeObsoleteColumns067_UnsealedRoads());
			addPatch(new PurgeObsoleteColumns068_EquipmentRoads());
			addPatch(new PurgeObsoleteColumns069_Runways());
			addPatch(new PurgeObsoleteColumns070_SewerageLowPressure());
			addPatch(new PurgeObsoleteColumns071_Sewerage());
			addPatch(new PurgeObsoleteColumns072_SewerManholes());
			addPatch(new PurgeObsoleteColumns073_SewerPlantAndEquipment());
			addPatch(new PurgeObsoleteColumns074_SewerageRising());
			addPatch(new PurgeObsoleteColumns075_SeweragePumps());
			addPatch(new PurgeObsoleteColumns076_SewerageEquipmentAndCivil());
			addPatch(new PurgeObsoleteColumns077_SewerServices());
			addPatch(new PurgeObsoleteColumns078_SewerTreatFacility());
			addPatch(new PurgeObsoleteColumns079_SewerTreatmentSystems());
			addPatch(new PurgeObsoleteColumns080_SewerValves());
			addPatch(new PurgeObsoleteColumns081_EquipmentSewerage());
			addPatch(new PurgeObsoleteColumns082_Signals());
			addPatch(new PurgeObsoleteColumns083_Signs());
			addPatch(new PurgeObsoleteColumns084_StorageStructure());
			addPatch(new PurgeObsoleteColumns085_Drains());
			addPatch(new PurgeObsoleteColumns086_GPT());
			addPatch(new PurgeObsoleteColumns087_Pits());
			addPatch(new PurgeObsoleteColumns088_SWPropertyConnection());
			addPatch(new PurgeObsoleteColumns089_StreetFurniture());
			addPatch(new PurgeObsoleteColumns090_StreetTrees());
			addPatch(new PurgeObsoleteColumns091_Structures());
			addPatch(new PurgeObsoleteColumns092_TrafficMgmtDevices());
			addPatch(new PurgeObsoleteColumns093_WaterDams());
			addPatch(new PurgeObsoleteColumns094_EquipmentWater());
			addPatch(new PurgeObsoleteColumns095_WaterHydrants());
			addPatch(new PurgeObsoleteColumns096_WaterMains());
			addPatch(new PurgeObsoleteColumns097_WaterMetersAndService());
			addPatch(new PurgeObsoleteColumns098_WaterManholes());
			addPatch(new PurgeObsoleteColumns099_WaterPlantAndEquipment());
			addPatch(new PurgeObsoleteColumns100_WaterPumps());
			addPatch(new PurgeObsoleteColumns101_WaterEquipmentAndCivil());
			addPatch(new PurgeObsoleteColumns102_WaterReservoirs());
			addPatch(new PurgeObsoleteColumns103_WaterTreatFacility());
			// Last of the 104 purge patches. All of them sit before the INSPIRE type changes and
			// before every risk migration and health-column removal patch.
			addPatch(new PurgeObsoleteColumns104_WaterTreatmentSystems());
			#endregion



            #region 1.6.7 INSPIRE
            // The INSPIRE region holds twenty registrations, none of which takes constructor
            // arguments.
            addPatch(new PopulateParkActiveAreaUnitType());
            addPatch(new AlterBridgeFloodAssessmentfloodYearType());
            addPatch(new AlterBuildingsNoOfDoorsAndWindowsType());
            addPatch(new AlterBInfrastructureNoDoorsAndWindowsType());
            addPatch(new AlterBPlantEquipmentNumZonesNumOpeningType());
            addPatch(new AlterDrainsNumOutletsNumCellsType());
            addPatch(new AlterEduBuildingsNumberOfDoorsWindowsType());
            addPatch(new AlterEquipmentSewerageNumberOfCylindersType());
            addPatch(new AlterEquipmentWaterNumberOfCylindersType());
            addPatch(new AlterHousingBuildingsNoDoorsWIndowsType());
            addPatch(new AlterHousingPlantAndEquipmentNumZonesOpeningsType());
            addPatch(new AlterLagoonNoCellsType());
            addPatch(new AlterLandfillCellsnumberLevelsType());
            addPatch(new AlterWaterEquipmentAndCivilnumberOfCylindersType());
            addPatch(new AlterWaterPumpsnumberOfCylindersType());
            addPatch(new AlterSewerageEquipmentAndCivilnumberOfCylindersType());
            addPatch(new AlterSeweragePumpsnumberOfCylindersType());
            // The three capacity data type patches close the INSPIRE region.
            addPatch(new AlterSewerageCapacityDataType());
            addPatch(new AlterSewerageLowPressureCapacityDataType());
            addPatch(new AlterSewerageRisingCapacityDataType());
            #endregion
          
            #region 1.7 catchment and others...
		
            // Twelve catchment number migrations, one per category, registered back to back before
            // the work activity name change.
            addPatch(new MigrateCatchmentParkNumber());
            addPatch(new MigrateCreeksCatchmentNum());
            addPatch(new MigrateCulvertscatchmentNum());
            addPatch(new MigrateDrainsCatchmentNum());
            addPatch(new MigrateGPTcatchmentNumber());
            addPatch(new MigrateInfiltrationDeviceCatchmentNumber());
            addPatch(new MigrateLeveebanksCatchmentNumber());
            addPatch(new MigrateMarineStructuresCatchmentNum());
            addPatch(new MigrateOpenDrainsCatchmentNum());
            addPatch(new MigratePitsCatchmentNumber());
            addPatch(new MigrateRetainingWallsCatchmentNumToSide());
            addPatch(new MigrateRiverbanksCatchmentNumber());
            
			//modified this from 255 to 510 per the discussion 
			//as catering for up to 255 was not well considered - path could be at least 400 characters long...
			addPatch(new AlterWorkActivityNameDataType());

            addPatch(new ChangeEffectiveLifeDataType());

           // Registered just before the line number length patches, so it precedes all ten of
           // them.
           addPatch(new AlterRetainingWallFootingVolumeType());
 
            #region Additional 1.6.7/101/1975 Updates from Plugin

            // The line number length patches
            // run in the order listed.
            addPatch(new AlterLineNumberLengthOfWaterMains());
            // Nine more follow the water mains entry, giving ten line number length patches in
            // all.
            addPatch(new AlterLineNumberLengthOfSewerage());
            addPatch(new AlterLineNumberLengthOfSewerageLowPressure());
			addPatch(new AlterLineNumberLengthOfSewerageRising());
			addPatch(new AlterLineNumberLengthOfSewerManHoles());
			addPatch(new AlterLineNumberLengthOfSewerServices());
			addPatch(new AlterLineNumberLengthOfSewerValves());
			addPatch(new AlterLineNumberLengthOfWaterHydrants());
			addPatch(new AlterLineNumberLengthOfWaterManholes());
			addPatch(new AlterLineNumberLengthOfWaterMetersAndService());
			// Not a line number length patch, but registered inside the same region after them.
			addPatch(new UpdateDefaultFleetReplacementDriver());
            #endregion
            #region 1.7.3 Release/STORY68/101/1828 Move AssetRisk table fields to RiskMetaData table
		
            //Move Asset Risk into a Risk Meta Data Table - with extensions ascs against each valueSet. Copy existing data first, then delete asset columns later on.
            addPatch(new RiskAssessmentMigration001_Artworks());
            // Numbered 001 to 106. Unlike the purge series, IrrigationChannel and
            // IrrigationRegulators have entries at 039 and 040, which shifts every later number by
            // two.
            addPatch(new RiskAssessmentMigration002_Bores());
            addPatch(new RiskAssessmentMigration003_Bridges());
            addPatch(new RiskAssessmentMigration004_Buildings());
            addPatch(new RiskAssessmentMigration005_BuildingsMarketValue());
            addPatch(new RiskAssessmentMigration006_EquipmentAndFurniture());
            addPatch(new RiskAssessmentMigration007_BuildingsFunctionalSpaces());
            addPatch(new RiskAssessmentMigration008_BuildingsInfrastructure());
            addPatch(new RiskAssessmentMigration009_BuildingsPlantAndEquipment());
            addPatch(new RiskAssessmentMigration010_BusShelters());
            addPatch(new RiskAssessmentMigration011_BusStop());
            addPatch(new RiskAssessmentMigration012_CarParks());
            addPatch(new RiskAssessmentMigration013_ChemicalStructures());
            addPatch(new RiskAssessmentMigration014_Civil());
            addPatch(new RiskAssessmentMigration015_ControlSystems());
            addPatch(new RiskAssessmentMigration016_Creeks());
            addPatch(new RiskAssessmentMigration017_Culverts());
            addPatch(new RiskAssessmentMigration018_EDUBuildingsFunctionalSpaces());
            addPatch(new RiskAssessmentMigration019_ElectricalComponants());
            addPatch(new RiskAssessmentMigration020_ConduitPits());
            addPatch(new RiskAssessmentMigration021_Conduit());
            addPatch(new RiskAssessmentMigration022_EquipmentAndPlant());
            addPatch(new RiskAssessmentMigration023_Fences());
            addPatch(new RiskAssessmentMigration024_Fleet());
            addPatch(new RiskAssessmentMigration025_FleetPlantAndEquipment());
            addPatch(new RiskAssessmentMigration026_Footpaths());
            addPatch(new RiskAssessmentMigration027_HousingBuildings());
            addPatch(new RiskAssessmentMigration028_HousingFunctionalSpaces());
            addPatch(new RiskAssessmentMigration029_HousingHardSurfaces());
            addPatch(new RiskAssessmentMigration030_HousingLandscaping());
            addPatch(new RiskAssessmentMigration031_HousingOtherStructures());
            addPatch(new RiskAssessmentMigration032_HousingPlantAndEquipment());
            addPatch(new RiskAssessmentMigration033_HousingProperty());
            addPatch(new RiskAssessmentMigration034_ICT());
            addPatch(new RiskAssessmentMigration035_InfiltrationDevice());
            addPatch(new RiskAssessmentMigration036_Instrumentation());
            addPatch(new RiskAssessmentMigration037_IntersectionRoads());
            addPatch(new RiskAssessmentMigration038_Irrigation());
            // These two categories appear in the risk and health-column series but have no entry
            // in the purge list above.
            addPatch(new RiskAssessmentMigration039_IrrigationChannel());
            addPatch(new RiskAssessmentMigration040_IrrigationRegulators());
            addPatch(new RiskAssessmentMigration041_Kerbs());
            addPatch(new RiskAssessmentMigration042_KerbsAndPits());
            addPatch(new RiskAssessmentMigration043_Lagoon());
            addPatch(new RiskAssessmentMigration044_Land());
            addPatch(new RiskAssessmentMigration045_LandfillCells());
            addPatch(new RiskAssessmentMigration046_Leveebanks());
            addPatch(new RiskAssessmentMigration047_StreetLighting());
            addPatch(new RiskAssessmentMigration048_MarineStructures());
            addPatch(new RiskAssessmentMigration049_Mechanical());
            addPatch(new RiskAssessmentMigration050_MunicipalHeritage());
            addPatch(new RiskAssessmentMigration051_OpenDrains());
            addPatch(new RiskAssessmentMigration052_OpenSpaceFurniture());
            addPatch(new RiskAssessmentMigration053_OpenSpaceTrees());
            addPatch(new RiskAssessmentMigration054_OtherStructures());
            addPatch(new RiskAssessmentMigration055_ParkActiveAreas());
            addPatch(new RiskAssessmentMigration056_PlayEquipment());
            addPatch(new RiskAssessmentMigration057_ParkFormalAssets());
            addPatch(new RiskAssessmentMigration058_ParkInfrastructure());
            addPatch(new RiskAssessmentMigration059_ParkPassiveAreas());
            addPatch(new RiskAssessmentMigration060_Parks());
            addPatch(new RiskAssessmentMigration061_Pathways());
            addPatch(new RiskAssessmentMigration062_Playgrounds());
            addPatch(new RiskAssessmentMigration063_PoolStructures());
            addPatch(new RiskAssessmentMigration064_Property());
            addPatch(new RiskAssessmentMigration065_RetainingWalls());
            addPatch(new RiskAssessmentMigration066_Riverbanks());
            addPatch(new RiskAssessmentMigration067_SealedRoads());
            addPatch(new RiskAssessmentMigration068_SealedRoadsIRIS());
            addPatch(new RiskAssessmentMigration069_UnsealedRoads());
            addPatch(new RiskAssessmentMigration070_EquipmentRoads());
            addPatch(new RiskAssessmentMigration071_Runways());
            addPatch(new RiskAssessmentMigration072_SewerageLowPressure());
            addPatch(new RiskAssessmentMigration073_Sewerage());
            addPatch(new RiskAssessmentMigration074_SewerManholes());
            addPatch(new RiskAssessmentMigration075_SewerPlantAndEquipment());
            addPatch(new RiskAssessmentMigration076_SewerageRising());
            addPatch(new RiskAssessmentMigration077_SeweragePumps());
            addPatch(new RiskAssessmentMigration078_SewerageEquipmentAndCivil());
            addPatch(new RiskAssessmentMigration079_SewerServices());
            addPatch(new RiskAssessmentMigration080_SewerTreatFacility());
            addPatch(new RiskAssessmentMigration081_SewerTreatmentSystems());
            addPatch(new RiskAssessmentMigration082_SewerValves());
            addPatch(new RiskAssessmentMigration083_EquipmentSewerage());
            addPatch(new RiskAssessmentMigration084_Signals());
            addPatch(new RiskAssessmentMigration085_Signs());
            addPatch(new RiskAssessmentMigration086_StorageStructure());
            addPatch(new RiskAssessmentMigration087_Drains());
            addPatch(new RiskAssessmentMigration088_GPT());
            addPatch(new RiskAssessmentMigration089_Pits());
            addPatch(new RiskAssessmentMigration090_SWPropertyConnection());
            addPatch(new RiskAssessmentMigration091_StreetFurniture());
            addPatch(new RiskAssessmentMigration092_StreetTrees());
            addPatch(new RiskAssessmentMigration093_Structures());
            addPatch(new RiskAssessmentMigration094_TrafficMgmtDevices());
            addPatch(new RiskAssessmentMigration095_WaterDams());
            addPatch(new RiskAssessmentMigration096_EquipmentWater());
            addPatch(new RiskAssessmentMigration097_WaterHydrants());
            addPatch(new RiskAssessmentMigration098_WaterMains());
            addPatch(new RiskAssessmentMigration099_WaterMetersAndService());
            addPatch(new RiskAssessmentMigration100_WaterManholes());
            addPatch(new RiskAssessmentMigration101_WaterPlantAndEquipment());
            addPatch(new RiskAssessmentMigration102_WaterPumps());
            addPatch(new RiskAssessmentMigration103_WaterEquipmentAndCivil());
            addPatch(new RiskAssessmentMigration104_WaterReservoirs());
            addPatch(new RiskAssessmentMigration105_WaterTreatFacility());
            // Last risk migration. Every one of the 106 comes before any RemoveHealthColumns
            // patch.
            addPatch(new RiskAssessmentMigration106_WaterTreatmentSystems());
            #endregion
            
            #region 1.7.3 Release/STORY68/101/1828 Remove Cond/Perf/Health Score Columns accross all out-of-the-box categories

            //101/1828 Remove Cond/Perf/Health Score Columns accross all out-of-the-box categories
		
            //Delete Assets Table and AssetHistory Table Columns: Condition, Performance, HistoricalHealthIndex
            addPatch(new RemoveHealthColumns001_Artworks());
            // RemoveHealthColumns uses the same 001 to 106 numbering and category names as the
            // risk migrations, so entry N here comes after migration N above.
            addPatch(new RemoveHealthColumns002_Bores());
            addPatch(new RemoveHealthColumns003_Bridges());
            addPatch(new RemoveHealthColumns004_Buildings());
            addPatch(new RemoveHealthColumns005_BuildingsMarketValue());
            addPatch(new RemoveHealthColumns006_EquipmentAndFurniture());
            addPatch(new RemoveHealthColumns007_BuildingsFunctionalSpaces());
            addPatch(new RemoveHealthColumns008_BuildingsInfrastructure());
            addPatch(new RemoveHealthColumns009_BuildingsPlantAndEquipment());
            addPatch(new RemoveHealthColumns010_BusShelters());
            addPatch(new RemoveHealthColumns011_BusStop());
            addPatch(new RemoveHealthColumns012_CarParks());
            addPatch(new RemoveHealthColumns013_ChemicalStructures());
            addPatch(new RemoveHealthColumns014_Civil());
            addPatch(new RemoveHealthColumns015_ControlSystems());
            addPatch(new RemoveHealthColumns016_Creeks());
            addPatch(new RemoveHealthColumns017_Culverts());
            addPatch(new RemoveHealthColumns018_EDUBuildingsFunctionalSpaces());
            addPatch(new RemoveHealthColumns019_ElectricalComponants());
            addPatch(new RemoveHealthColumns020_ConduitPits());
            addPatch(new RemoveHealthColumns021_Conduit());
            addPatch(new RemoveHealthColumns022_EquipmentAndPlant());
            addPatch(new RemoveHealthColumns023_Fences());
            addPatch(new RemoveHealthColumns024_Fleet());
            addPatch(new RemoveHealthColumns025_FleetPlantAndEquipment());
            addPatch(new RemoveHealthColumns026_Footpaths());
            addPatch(new RemoveHealthColumns027_HousingBuildings());
            addPatch(new RemoveHealthColumns028_HousingFunctionalSpaces());
            addPatch(new RemoveHealthColumns029_HousingHardSurfaces());
            addPatch(new RemoveHealthColumns030_HousingLandscaping());
            addPatch(new RemoveHealthColumns031_HousingOtherStructures());
            addPatch(new RemoveHealthColumns032_HousingPlantAndEquipment());
            addPatch(new RemoveHealthColumns033_HousingProperty());
            addPatch(new RemoveHealthColumns034_ICT());
            addPatch(new RemoveHealthColumns035_InfiltrationDevice());
            addPatch(new RemoveHealthColumns036_Instrumentation());
            addPatch(new RemoveHealthColumns037_IntersectionRoads());
            addPatch(new RemoveHealthColumns038_Irrigation());
            addPatch(new RemoveHealthColumns039_IrrigationChannel());
            addPatch(new RemoveHealthColumns040_IrrigationRegulators());
            addPatch(new RemoveHealthColumns041_Kerbs());
            addPatch(new RemoveHealthColumns042_KerbsAndPits());
            addPatch(new RemoveHealthColumns043_Lagoon());
            addPatch(new RemoveHealthColumns044_Land());
            addPatch(new RemoveHealthColumns045_LandfillCells());
            addPatch(new RemoveHealthColumns046_Leveebanks());
            addPatch(new RemoveHealthColumns047_StreetLighting());
            addPatch(new RemoveHealthColumns048_MarineStructures());
            addPatch(new RemoveHealthColumns049_Mechanical());
            addPatch(new RemoveHealthColumns050_MunicipalHeritage());
            addPatch(new RemoveHealthColumns051_OpenDrains());
            addPatch(new RemoveHealthColumns052_OpenSpaceFurniture());
            addPatch(new RemoveHealthColumns053_OpenSpaceTrees());
            addPatch(new RemoveHealthColumns054_OtherStructures());
            addPatch(new RemoveHealthColumns055_ParkActiveAreas());
            addPatch(new RemoveHealthColumns056_PlayEquipment());
            addPatch(new RemoveHealthColumns057_ParkFormalAssets());
            addPatch(new RemoveHealthColumns058_ParkInfrastructure());
            addPatch(new RemoveHealthColumns059_ParkPassiveAreas());
            addPatch(new RemoveHealthColumns060_Parks());
            addPatch(new RemoveHealthColumns061_Pathways());
            addPatch(new RemoveHealthColumns062_Playgrounds());
            addPatch(new RemoveHealthColumns063_PoolStructures());
            addPatch(new RemoveHealthColumns064_Property());
            addPatch(new RemoveHealthColumns065_RetainingWalls());
            addPatch(new RemoveHealthColumns066_Riverbanks());
            addPatch(new RemoveHealthColumns067_SealedRoads());
            addPatch(new RemoveHealthColumns068_SealedRoadsIRIS());
            addPatch(new RemoveHealthColumns069_UnsealedRoads());
            addPatch(new RemoveHealthColumns070_EquipmentRoads());
            addPatch(new RemoveHealthColumns071_Runways());
            addPatch(new RemoveHealthColumns072_SewerageLowPressure());
            addPatch(new RemoveHealthColumns073_Sewerage());
            addPatch(new RemoveHealthColumns074_SewerManholes());
            addPatch(new RemoveHealthColumns075_SewerPlantAndEquipment());
            addPatch(new RemoveHealthColumns076_SewerageRising());
            addPatch(new RemoveHealthColumns077_SeweragePumps());
            addPatch(new RemoveHealthColumns078_SewerageEquipmentAndCivil());
            addPatch(new RemoveHealthColumns079_SewerServices());
            addPatch(new RemoveHealthColumns080_SewerTreatFacility());
            addPatch(new RemoveHealthColumns081_SewerTreatmentSystems());
            addPatch(new RemoveHealthColumns082_SewerValves());
            addPatch(new RemoveHealthColumns083_EquipmentSewerage());
            addPatch(new RemoveHealthColumns084_Signals());
            addPatch(new RemoveHealthColumns085_Signs());
            addPatch(new RemoveHealthColumns086_StorageStructure());
            addPatch(new RemoveHealthColumns087_Drains());
            addPatch(new RemoveHealthColumns088_GPT());
            addPatch(new RemoveHealthColumns089_Pits());
            addPatch(new RemoveHealthColumns090_SWPropertyConnection());
            addPatch(new RemoveHealthColumns091_StreetFurniture());
            addPatch(new RemoveHealthColumns092_StreetTrees());
            addPatch(new RemoveHealthColumns093_Structures());
            addPatch(new RemoveHealthColumns094_TrafficMgmtDevices());
            addPatch(new RemoveHealthColumns095_WaterDams());
            addPatch(new RemoveHealthColumns096_EquipmentWater());
            addPatch(new RemoveHealthColumns097_WaterHydrants());
            addPatch(new RemoveHealthColumns098_WaterMains());
            addPatch(new RemoveHealthColumns099_WaterMetersAndService());
            addPatch(new RemoveHealthColumns100_WaterManholes());
            addPatch(new RemoveHealthColumns101_WaterPlantAndEquipment());
            addPatch(new RemoveHealthColumns102_WaterPumps());
            addPatch(new RemoveHealthColumns103_WaterEquipmentAndCivil());
            addPatch(new RemoveHealthColumns104_WaterReservoirs());
            addPatch(new RemoveHealthColumns105_WaterTreatFacility());
            addPatch(new RemoveHealthColumns106_WaterTreatmentSystems());
			
            // First patches given the category lookup. The lookup is empty when the constructor
            // received a null asset register service, and these patches then see no categories.
            addPatch(new DropArchivedObsoleteColumns(lstAssetCategories, databaseService));
            // Registered after the archived-column drop, with the same lookup and database
            // service.
            addPatch(new DropObsoleteColumns(lstAssetCategories, databaseService));
		
            #endregion
            logger.Debug("1.7.3 cut-off");
            addPatch(new AlterNameColumnSizeOfChecklistDefectItem());
            addPatch(new AlterDefectNameColumnSizeOfInspectionDefectItem());
            // Four buildings drop patches in the order buildings, buildings infrastructure, then
            // their archived forms, each given the category lookup and the database service.
            addPatch(new DropObsoleteBuildingsColumns(lstAssetCategories, databaseService));
            addPatch(new DropObsoleteBuildingsInfrastructureColumns(lstAssetCategories, databaseService));
            addPatch(new DropObsoleteBuildingsArchivedColumns(lstAssetCategories, databaseService));
            addPatch(new DropObsoleteBuildingsInfrastructureArchivedColumns(lstAssetCategories, databaseService));
            //recreate for consistency
            addPatch(new ReplaceBuildingsArchivedTable());
            // The infrastructure archived table replacement follows the buildings one, and both
            // come after all four buildings drop patches.
            addPatch(new ReplaceBuildingsInfrastructureArchivedTable());
            #endregion
			// Logged after the 1.7 region closes, once every registration in it is done.
			logger.Debug("1.8.0 cut-off");
            //101/3332 Change Pavement Index for Resealing to something more meaningful
            addPatch(new AlterResealYearFieldsType());

            addPatch(new RenameTrafficCountColumnNames());
			// From here on, each labelled release adds at most one patch between its markers.
			logger.Debug("1.8.4 cut-off");
            addPatch(new RenameAccountColumnNames());
			logger.Debug("1.8.6 cut-off");
            addPatch(new FairValueTabEditPermisson());
			logger.Debug("1.8.8 cut-off");
            addPatch(new AlterSignInfoTimingDataType());
			logger.Debug("1.8.9 cut-off");
            addPatch(new UpdateMiscellaneousNetworkMeasureOnCarParks());
			logger.Debug("1.9.1 cut-off");
			// Two markers in a row, so no patch is registered between the 1.9.1 and 1.9.2 labels.
			logger.Debug("1.9.2 cut-off");
            addPatch(new AddInspectionDateFunction());
			// Final marker. It is logged after the last registration, so every Loading Patch line
			// precedes it.
			logger.Debug("1.9.7 cut-off");
		}

		#endregion

		#region Methods

		/// <summary>
		/// Registers one patch under its ID. The constructor calls it once per patch, in order, so
		/// the first patch holding an ID is kept and any later patch with the same ID stops
		/// construction.
		/// </summary>
		private void addPatch(IPatch patch)
		{
			try
			{
				// Dictionary.Add throws ArgumentException when the ID is already a key. Control
				// then moves to the catch block, and the Debug line below is not written.
				_lstPatchesToRun.Add(patch.ID , patch);
				// Only reached after a successful add, so each Loading Patch line corresponds to
				// one entry in Patches.
				logger.DebugFormat("Loading Patch: {0}", patch.Description);
			}
			catch (Exception)
			{
				// The format places argument {1}, the Description, first and argument {0}, the ID,
				// second. For a rejected patch with Description D, the text reads Patch: ''D'' has
				// a duplicate GUID: followed by the ID. The description named is that of the
				// rejected patch, not of the one already stored.
				string message = String.Format("Patch: ''{1}'' has a duplicate GUID: {0}", patch.ID , patch.Description);
				// Logged before throwing, so the duplicate is recorded in the log even if the
				// caller does not report the exception.
				logger.Error(message);
				// The new exception carries the same text and ends the constructor, so no
				// RequiredPatches instance exists with a partial list.
				throw new Exception(message);
			}
		}

		#endregion
	}
}
