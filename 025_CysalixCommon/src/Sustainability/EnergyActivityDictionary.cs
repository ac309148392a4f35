/*
 * Keeps a fixed catalogue of fuels, energy sources and emission gases, each a shared
 * IEnergyActivity built from a hard-coded GUID, a display name and the measurement units it
 * accepts. Static fields initialize top to bottom: first the GUID constants, then the activity
 * instances that use them, then a private GUID-keyed dictionary that gathers those instances.
 * Callers find an activity by Guid or by GUID string and get null for an unknown key, or they
 * enumerate and count the whole set. The dictionary is private and is only read after
 * initialization, so the set of entries does not change once the class is initialized.
 */
using System.Collections.Generic;

namespace Cysalix.Common.Sustainability
{
    public static class EnergyActivityDictionary
    {
        /// <summary>
        /// These are the keys of the catalogue: each GUID is passed to its activity's constructor
        /// and reused as that activity's dictionary key. They must stay above the activity fields,
        /// because static initializers run in textual order and an activity built before its GUID
        /// is assigned would receive the field's default value. Keep every value distinct, because
        /// the dictionary rejects duplicate keys.
        /// </summary>
        private static readonly System.Guid GUID_ELECTRICITY = new System.Guid("13188F6C-42DB-443e-A701-263964DE108C");
        private static readonly System.Guid GUID_DIESEL = new System.Guid("D86366DC-58ED-4ec7-866D-64354A5F0CEA");
        private static readonly System.Guid GUID_AUTOMOTIVE_GASOLINE_PETROL = new System.Guid("1D095368-8427-47ca-AC5C-C64506BEB44B");
        private static readonly System.Guid GUID_AVIATION_GASOLINE_AVGAS = new System.Guid("45691715-DBAB-4674-9B05-AAE7532D73A2");
        private static readonly System.Guid GUID_AVIATION_TURBINE_FUEL = new System.Guid("6ACCCCB3-F1F3-4912-99CB-53ADB9DE5038");
        private static readonly System.Guid GUID_BIODIESEL = new System.Guid("E232444D-21B1-4de1-81F8-532AC42C4DAE");
        private static readonly System.Guid GUID_FUEL_OIL = new System.Guid("F85E159E-D556-46f5-AD5F-1640FFD0ED43");
        private static readonly System.Guid GUID_ETHANOL = new System.Guid("3D62A402-47C4-4588-8210-D9B41F594824");
        private static readonly System.Guid GUID_KEROSENE = new System.Guid("C7C885D3-85F8-4dbe-B168-E3F808B5821F");
        private static readonly System.Guid GUID_LPG = new System.Guid("441DD744-C3F5-4778-BFCC-676332EBC8F7");
        private static readonly System.Guid GUID_OTHER_PETROLEUM_PRODUCTS_NEC = new System.Guid("D6C5E9F1-8B87-48a1-B4D1-77B90011C137");
        private static readonly System.Guid GUID_NATURAL_GAS_COAL_MINE_WASTE_GAS = new System.Guid("2A95137C-F527-4274-927E-F18104E87513");
        private static readonly System.Guid GUID_NATURAL_GAS_NON_TRANSPORT = new System.Guid("6C506919-9F89-4b88-891D-09DF18984414");
        private static readonly System.Guid GUID_NATURAL_GAS_TRANSPORT_HEAVY_VEHICLES = new System.Guid("D318E7B8-269E-4b36-993C-032026AF745B");
        private static readonly System.Guid GUID_LANDFILL_GAS_AND_BIOGAS = new System.Guid("F99FC247-928A-4f42-96F6-69F42746CD86");
        private static readonly System.Guid GUID_BAGASSE_OTHER_PRIMARY_SOLID_BIOMASS = new System.Guid("71E3DAF2-9650-494e-9931-7BA6A46A6692");
        private static readonly System.Guid GUID_BLACK_COAL_USES_OTHER_THAN_ELECTRICITY_AND_COKING = new System.Guid("F3BC7F43-9268-47b2-99E1-60A06D9C15EF");
        private static readonly System.Guid GUID_BROWN_COAL = new System.Guid("B4CCED5D-45CF-4b20-97EF-576CB282A896");
        private static readonly System.Guid GUID_COAL_BRIQUETTES = new System.Guid("3B002363-43FB-4630-A2E4-BD509AFA7AD5");
        private static readonly System.Guid GUID_COKING_COAL_METALLURGICAL = new System.Guid("3B43E224-4E48-4775-98D8-0F9FFEADA64D");
        private static readonly System.Guid GUID_COKE_OVEN_COKE = new System.Guid("E2C2A95C-9E0F-4a01-95CA-ACEE89234F75");
        private static readonly System.Guid GUID_INDUSTRIAL_WASTE_TYRES = new System.Guid("95CA4B58-C7EF-45ed-9F8C-106F7E219808");
        private static readonly System.Guid GUID_MUNICIPAL_MATERIAL_RECYCLED_ENERGY_BIOMASS_NON_TRANSPORT = new System.Guid("6758428D-5809-4ab1-AC68-CE1DE9021FE7");
        private static readonly System.Guid GUID_MUNICIPAL_MATERIAL_RECYCLED_ENERGY_NON_BIOMASS_NON_TRANSPORT = new System.Guid("0D8AB609-D609-4bc5-B848-B9AC52F17A2A");
        private static readonly System.Guid GUID_OTHER_PRIMARY_SOLID_BIOMASS_NON_BAGASSE = new System.Guid("A9D2289F-3E11-4bc1-9935-E76F51A3975E");
        private static readonly System.Guid GUID_WOOD_WASTE_NON_RESIDENTIAL = new System.Guid("D1F6E634-3EFE-4f7a-9CF7-63D75BD9EBE6");
        private static readonly System.Guid GUID_METHANE_CH4_EMISSIONS = new System.Guid("C76FFE9A-5403-4c4f-AA22-3FA858E7981F");
        private static readonly System.Guid GUID_CARBON_DIOXIDE_CO2_EMISSIONS = new System.Guid("A3BDEB5D-FE78-4f02-B827-994535922240");
        private static readonly System.Guid GUID_NITROUS_OXIDE_N2O_EMISSIONS = new System.Guid("71B1BEA5-5D59-4c34-AB05-F3B58A44D829");
        private static readonly System.Guid GUID_SULPHUR_HEXAFLUORIDE_SF6_EMISSIONS = new System.Guid("39661CED-BEB9-4b46-8992-7E22EDD9B23B");

        /// <summary>
        /// Each activity is created once, when the class is initialized, from its GUID field, a
        /// display name, the MeasurementUnit values it can be recorded in, and a null final
        /// argument. The dictionary below copies these references when it is built, so assigning a
        /// different object to one of these public fields afterwards changes the field but not what
        /// GetEnergyActivity or EnergyActivities return.
        /// </summary>
        public static IEnergyActivity Electricity = new EnergyActivity(GUID_ELECTRICITY, "Electricity", new MeasurementUnit[1], null);
        public static IEnergyActivity Diesel = new EnergyActivity(GUID_DIESEL, "Diesel", new MeasurementUnit[] { MeasurementUnit.kL, MeasurementUnit.L }, null);
        public static IEnergyActivity AutomotiveGasolinePetrol = new EnergyActivity(GUID_AUTOMOTIVE_GASOLINE_PETROL, "Automotive gasoline (petrol)", new MeasurementUnit[] { MeasurementUnit.kL, MeasurementUnit.L }, null);
        public static IEnergyActivity AviationGasolineAVGAS = new EnergyActivity(GUID_AVIATION_GASOLINE_AVGAS, "Aviation gasoline (AVGAS)", new MeasurementUnit[] { MeasurementUnit.kL, MeasurementUnit.L }, null);
        public static IEnergyActivity AviationTurbineFuel = new EnergyActivity(GUID_AVIATION_TURBINE_FUEL, "Aviation turbine fuel", new MeasurementUnit[] { MeasurementUnit.kL, MeasurementUnit.L }, null);
        public static IEnergyActivity Biodiesel = new EnergyActivity(GUID_BIODIESEL, "Biodiesel", new MeasurementUnit[] { MeasurementUnit.kL }, null);
        /// <summary>
        /// Units are not listed in one fixed order: this entry starts with GJ, while Diesel starts
        /// with kL. Any code that takes the first unit as a default would get an energy unit for
        /// some fuels and a volume unit for others.
        /// </summary>
        public static IEnergyActivity FuelOil = new EnergyActivity(GUID_FUEL_OIL, "Fuel oil", new MeasurementUnit[] { MeasurementUnit.GJ, MeasurementUnit.kL, MeasurementUnit.L }, null);
        public static IEnergyActivity Ethanol = new EnergyActivity(GUID_ETHANOL, "Ethanol", new MeasurementUnit[] { MeasurementUnit.kL }, null);
        public static IEnergyActivity Kerosene = new EnergyActivity(GUID_KEROSENE, "Kerosene", new MeasurementUnit[] { MeasurementUnit.GJ, MeasurementUnit.kL }, null);
        public static IEnergyActivity LPG = new EnergyActivity(GUID_LPG, "LPG", new MeasurementUnit[] { MeasurementUnit.kL, MeasurementUnit.L }, null);
        public static IEnergyActivity OtherPetroleumProductsNec = new EnergyActivity(GUID_OTHER_PETROLEUM_PRODUCTS_NEC, "Other petroleum products nec (including waste oils)", new MeasurementUnit[] { MeasurementUnit.GJ, MeasurementUnit.kL }, null);
        public static IEnergyActivity NaturalGasCoalMineWasteGas = new EnergyActivity(GUID_NATURAL_GAS_COAL_MINE_WASTE_GAS, "Natural Gas - coal mine waste gas", new MeasurementUnit[] { MeasurementUnit.GJ, MeasurementUnit.m3 }, null);
        /// <summary>
        /// This is the only entry that accepts MJ, alongside GJ and m3.
        /// </summary>
        public static IEnergyActivity NaturalGasNonTransport = new EnergyActivity(GUID_NATURAL_GAS_NON_TRANSPORT, "Natural Gas - non-transport", new MeasurementUnit[] { MeasurementUnit.GJ, MeasurementUnit.m3, MeasurementUnit.MJ }, null);
        public static IEnergyActivity NaturalGasTransportHeavyVehicles = new EnergyActivity(GUID_NATURAL_GAS_TRANSPORT_HEAVY_VEHICLES, "Natural gas - Transport (heavy vehicles)", new MeasurementUnit[] { MeasurementUnit.GJ, MeasurementUnit.m3 }, null);
        public static IEnergyActivity LandfillGasAndBiogas = new EnergyActivity(GUID_LANDFILL_GAS_AND_BIOGAS, "Landfill gas and biogas", new MeasurementUnit[] { MeasurementUnit.GJ, MeasurementUnit.m3 }, null);
        public static IEnergyActivity BagasseOtherPrimarySolidBiomass = new EnergyActivity(GUID_BAGASSE_OTHER_PRIMARY_SOLID_BIOMASS, "Bagasse (Other primary solid biomass)", new MeasurementUnit[] { MeasurementUnit.GJ, MeasurementUnit.tonnes }, null);
        public static IEnergyActivity BlackCoalUsesOtherThanElectricityAndCoking = new EnergyActivity(GUID_BLACK_COAL_USES_OTHER_THAN_ELECTRICITY_AND_COKING, "Black Coal - Uses other than for electricity and coking", new MeasurementUnit[] { MeasurementUnit.GJ, MeasurementUnit.tonnes }, null);
        public static IEnergyActivity BrownCoal = new EnergyActivity(GUID_BROWN_COAL, "Brown coal", new MeasurementUnit[] { MeasurementUnit.GJ, MeasurementUnit.tonnes }, null);
        /// <summary>
        /// The field name says brown coal briquettes while its GUID field is GUID_COAL_BRIQUETTES;
        /// lookups depend only on the dictionary pairing that same GUID with this field.
        /// </summary>
        public static IEnergyActivity BrownCoalBriquettes = new EnergyActivity(GUID_COAL_BRIQUETTES, "Brown coal briquettes", new MeasurementUnit[] { MeasurementUnit.GJ, MeasurementUnit.tonnes }, null);
        public static IEnergyActivity CokingCoalMetallurgical = new EnergyActivity(GUID_COKING_COAL_METALLURGICAL, "Coking Coal (metallurgical)", new MeasurementUnit[] { MeasurementUnit.GJ, MeasurementUnit.tonnes }, null);
        public static IEnergyActivity CokeOvenCoke = new EnergyActivity(GUID_COKE_OVEN_COKE, "Coke oven coke", new MeasurementUnit[] { MeasurementUnit.GJ, MeasurementUnit.tonnes }, null);
        public static IEnergyActivity IndustrialWasteTyres = new EnergyActivity(GUID_INDUSTRIAL_WASTE_TYRES, "Industrial Waste (Tyres)", new MeasurementUnit[] { MeasurementUnit.GJ, MeasurementUnit.tonnes }, null);
        public static IEnergyActivity MunicipalMaterialsRecycledForEnergyBiomassNonTransport = new EnergyActivity(GUID_MUNICIPAL_MATERIAL_RECYCLED_ENERGY_BIOMASS_NON_TRANSPORT, "Municipal materials recycled for energy (biomass) - Non-transport", new MeasurementUnit[] { MeasurementUnit.GJ, MeasurementUnit.tonnes }, null);
        public static IEnergyActivity MunicipalMaterialsRecycledForEnergyNonBiomassNonTransport = new EnergyActivity(GUID_MUNICIPAL_MATERIAL_RECYCLED_ENERGY_NON_BIOMASS_NON_TRANSPORT, "Municipal materials recycled for energy (non-biomass) - Non-transport", new MeasurementUnit[] { MeasurementUnit.GJ, MeasurementUnit.tonnes }, null);
        public static IEnergyActivity OtherPrimarySolidBiomassNonBagasse = new EnergyActivity(GUID_OTHER_PRIMARY_SOLID_BIOMASS_NON_BAGASSE, "Other Primary Solid Biomass (Other than Bagasse)", new MeasurementUnit[] { MeasurementUnit.GJ, MeasurementUnit.tonnes }, null);
        public static IEnergyActivity WoodWasteNonResidential = new EnergyActivity(GUID_WOOD_WASTE_NON_RESIDENTIAL, "Wood/Wood Waste - Non-Residential uses", new MeasurementUnit[] { MeasurementUnit.GJ, MeasurementUnit.tonnes }, null);
        /// <summary>
        /// The emission entries take mass units only: tonnes here and for CO2, kg and tonnes for
        /// N2O, and kg alone for SF6.
        /// </summary>
        public static IEnergyActivity MethaneCH4Emissions = new EnergyActivity(GUID_METHANE_CH4_EMISSIONS, "Methane (CH4) emissions", new MeasurementUnit[] { MeasurementUnit.tonnes }, null);
        public static IEnergyActivity CarbonDioxideCO2Emissions = new EnergyActivity(GUID_CARBON_DIOXIDE_CO2_EMISSIONS, "Carbon dioxide (CO2) emissions", new MeasurementUnit[] { MeasurementUnit.tonnes }, null);
        public static IEnergyActivity NitrousOxideN2OEmissions = new EnergyActivity(GUID_NITROUS_OXIDE_N2O_EMISSIONS, "Nitrous Oxide (N2O) emissions", new MeasurementUnit[] { MeasurementUnit.kg, MeasurementUnit.tonnes }, null);
        public static IEnergyActivity SulphurHexafluorideSF6Emissions = new EnergyActivity(GUID_SULPHUR_HEXAFLUORIDE_SF6_EMISSIONS, "Sulphur Hexafluoride (SF6) emissions", new MeasurementUnit[] { MeasurementUnit.kg }, null);

        /// <summary>
        /// Declaring a static constructor, even an empty one, removes the type's beforefieldinit
        /// flag. The field initializers then run just before the first access to any static member,
        /// instead of at a time the runtime may choose earlier.
        /// </summary>
        static EnergyActivityDictionary()
        {
        }

        /// <summary>
        /// This is declared after every activity field so that each value is already assigned when
        /// this initializer runs; placed above them, it would store null for every entry. Each key
        /// is the same GUID field given to that activity's constructor. The collection initializer
        /// calls Add, so a repeated GUID throws ArgumentException during type initialization, and
        /// every later use of the class then fails with TypeInitializationException.
        /// </summary>
        private static Dictionary<System.Guid, IEnergyActivity> EnergyActivitiesGUID = new Dictionary<System.Guid, IEnergyActivity>() {
            { GUID_ELECTRICITY, Electricity },
            { GUID_DIESEL, Diesel },
            { GUID_AUTOMOTIVE_GASOLINE_PETROL, AutomotiveGasolinePetrol },
            { GUID_AVIATION_GASOLINE_AVGAS, AviationGasolineAVGAS },
            { GUID_AVIATION_TURBINE_FUEL, AviationTurbineFuel },
            { GUID_BIODIESEL, Biodiesel },
            { GUID_FUEL_OIL, FuelOil },
            { GUID_ETHANOL, Ethanol },
            { GUID_KEROSENE, Kerosene },
            { GUID_LPG, LPG },
            { GUID_OTHER_PETROLEUM_PRODUCTS_NEC, OtherPetroleumProductsNec },
            { GUID_NATURAL_GAS_COAL_MINE_WASTE_GAS, NaturalGasCoalMineWasteGas },
            { GUID_NATURAL_GAS_NON_TRANSPORT, NaturalGasNonTransport },
            { GUID_NATURAL_GAS_TRANSPORT_HEAVY_VEHICLES, NaturalGasTransportHeavyVehicles },
            { GUID_LANDFILL_GAS_AND_BIOGAS, LandfillGasAndBiogas },
            { GUID_BAGASSE_OTHER_PRIMARY_SOLID_BIOMASS, BagasseOtherPrimarySolidBiomass },
            { GUID_BLACK_COAL_USES_OTHER_THAN_ELECTRICITY_AND_COKING, BlackCoalUsesOtherThanElectricityAndCoking },
            { GUID_BROWN_COAL, BrownCoal },
            { GUID_COAL_BRIQUETTES, BrownCoalBriquettes },
            { GUID_COKING_COAL_METALLURGICAL, CokingCoalMetallurgical },
            { GUID_COKE_OVEN_COKE, CokeOvenCoke },
            { GUID_INDUSTRIAL_WASTE_TYRES, IndustrialWasteTyres },
            { GUID_MUNICIPAL_MATERIAL_RECYCLED_ENERGY_BIOMASS_NON_TRANSPORT, MunicipalMaterialsRecycledForEnergyBiomassNonTransport },
            { GUID_MUNICIPAL_MATERIAL_RECYCLED_ENERGY_NON_BIOMASS_NON_TRANSPORT, MunicipalMaterialsRecycledForEnergyNonBiomassNonTransport },
            { GUID_OTHER_PRIMARY_SOLID_BIOMASS_NON_BAGASSE, OtherPrimarySolidBiomassNonBagasse },
            { GUID_WOOD_WASTE_NON_RESIDENTIAL, WoodWasteNonResidential },
            { GUID_METHANE_CH4_EMISSIONS, MethaneCH4Emissions },
            { GUID_CARBON_DIOXIDE_CO2_EMISSIONS, CarbonDioxideCO2Emissions },
            { GUID_NITROUS_OXIDE_N2O_EMISSIONS, NitrousOxideN2OEmissions },
            { GUID_SULPHUR_HEXAFLUORIDE_SF6_EMISSIONS, SulphurHexafluorideSF6Emissions },
 };
        /// <summary>
        /// Exposes the dictionary's values collection itself, not a copy, with one instance per
        /// GUID key. The dictionary is never changed after initialization, so repeated enumerations
        /// see the same instances.
        /// </summary>
        public static IEnumerable<IEnergyActivity> EnergyActivities
        {
            get { return EnergyActivitiesGUID.Values;}
        }

        /// <summary>
        /// Does a hash lookup on the Guid value. Both GetEnergyActivity overloads call it first so
        /// that an unknown key never reaches the indexer, which would throw KeyNotFoundException.
        /// </summary>
        public static bool Contains(System.Guid guid)
        {
            return EnergyActivitiesGUID.ContainsKey(guid);
        }

        public static IEnergyActivity GetEnergyActivity(System.Guid guid)
        {
            // An unknown GUID gives null rather than an exception, so callers must test the result
            // before using it.
            if (!Contains(guid))
                return null;
            return EnergyActivitiesGUID[guid];
        }
        public static IEnergyActivity GetEnergyActivity(string guidString)
        {
            // The Guid constructor accepts the usual hex forms with or without hyphens or braces
            // and ignores letter case, so differently written strings for the same value find the
            // same entry. A null string throws ArgumentNullException and a malformed one throws
            // FormatException, so only a well-formed but unknown GUID yields null.
            System.Guid guid = new System.Guid(guidString);
            if (!Contains(guid))
                return null;
            return EnergyActivitiesGUID[guid];
        }
        public static int Count
        {
            // Returns the number of dictionary entries, which is 30 as declared, one per activity
            // field.
            get { return EnergyActivitiesGUID.Count; }
        }
    }
}
