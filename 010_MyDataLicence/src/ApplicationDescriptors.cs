/*
 * Defines pairs of string constants for licensable applications and plugins. In each pair, an
 * identifier value is passed to RightObject as its first constructor argument and a human-readable
 * description is passed alongside it. RightList and MyData16AdditionalRightList read these pairs
 * to build their sub-right trees. The constants carry no logic and no shared state. Regions group
 * the enterprise applications, web service, Asset Cloud and myData core entries, and a nested
 * class holds five further pairs that both lists still register.
 */
namespace MyData.Licence
{
    /// <summary>
    /// Every member is a public const string, so C# copies each value into any assembly compiled
    /// against it, and a changed value reaches other assemblies only after they are rebuilt.
    /// Renaming a constant changes nothing at run time, but editing an identifier's text changes
    /// what the lists pass to RightObject.
    /// </summary>
    public static class ApplicationDescriptors
    {
        #region Enterprise Applications

        /// <summary>
        /// Enterprise identifiers use the form Is&lt;Name&gt;On, and each Identifier constant is
        /// paired with the Description constant right after it, which RightList passes together in
        /// one RightObject call.
        /// </summary>
        public const string EnterpriseDataExchangeIdentifier = "IsEnterpriseDataExchangeOn";
        public const string EnterpriseDataExchangeDescription = "Enterprise Data Exchange";

        public const string WorkManagementIdentifier = "IsWorkManagementOn";
        public const string WorkManagementDescription = "Work Management";

        public const string SustainabilityIdentifier = "IsSustainabilityOn";
        public const string SustainabilityDescription = "Sustainability";

        public const string BookingManagementIdentifier = "IsBookingManagementOn";
        public const string BookingManagementDescription = "Booking Management";

        public const string FleetAndPlantManagementIdentifier = "IsFleetAndPlantManagementOn";
        public const string FleetAndPlantManagementDescription = "Fleet And PlantManagement";

        public const string TaxationIdentifier = "IsTaxationOn";
        /// <summary>
        /// A description need not echo its identifier: the Taxation key is shown as Depr. Schedule,
        /// so trace a right by its identifier value, not its label.
        /// </summary>
        public const string TaxationDescription = "Depr. Schedule";

        public const string FocusIntegrationIdentifier = "IsFocusIntegrationOn";
        public const string FocusIntegrationDescription = "Focus Integration";

        public const string CivicaIntegrationIdentifier = "IsCivicaIntegrationOn";
        public const string CivicaIntegrationDescription = "Civica Integration";

        public const string SMPReportIntegrationIdentifier = "IsSMPReportIntegrationOn";
        public const string SMPReportInegrationDescription = "SMP Report Integration";

        public const string DRALADEXIntegrationIdentifier = "IsDRALADEXIntegrationOn";
        public const string DRALADEXIntegrationDescription = "DRALADEX Integration";

        public const string ESCIdentifier = "IsESCOn";
        public const string ESCDescription = "ESC";

        public const string IRISIntegrationIdentifier = "IsIRISIntegrationOn";
        public const string IRISIntegrationDescription = "IRIS Integration";

        public const string AssetSpecificReportIdentifier = "IsAssetSpecificReportOn";
        public const string AssetSpecificReportDescription = "Asset Specific Report";

        public const string GoodByeGraffitiIdentifier = "IsGoodByeGraffitiOn";
        public const string GoodByeGraffitiDescription = "Goodbye Graffiti";

        /// <summary>
        /// The identifier value is the short IsPMProgramOn; any lookup by value must use this exact
        /// text, not the wording of the description.
        /// </summary>
        public const string PreventativeMaintenanceIndentifier = "IsPMProgramOn";
        public const string PreventativeMaintenanceDescription = "Preventative Maintenance Program";

        public const string WincanIntegrationIdentifier = "IsWincanOn";
        public const string WincanIntegrationDescription = "WinCan Integration";

        /// <summary>
        /// The plugin pairs below are declared description first, and their identifiers end in On
        /// without the Is prefix used above, e.g. ArcGISEngineOn rather than IsArcGISEngineOn.
        /// </summary>
        public const string PluginGISArcGISEngineDescription = "Plugin ArcGISEngine";

        public const string PluginGISArcGISEngineIdentifier = "ArcGISEngineOn";

        public const string PluginGISArcGISServerDescription = "Plugin ArcGISServer";

        public const string PluginGISArcGISServerIdentifier = "ArcGISServerOn";

        public const string PluginGISDekhoDescription = "Plugin Dekho";

        public const string PluginGISDekhoIdentifier = "DekhoOn";

        public const string PluginGISEnlightenDescription = "Plugin Enlighten";

        public const string PluginGISEnlightenIdentifier = "EnlightenOn";

        public const string PluginGISEnquiryDescription = "Plugin Enquiry";

        public const string PluginGISEnquiryIdentifier = "EnquiryOn";

        public const string PluginGISExponareDescription = "Plugin Exponare";

        public const string PluginGISExponareIdentifier = "ExponareOn";

        public const string PluginGISGenericDescription = "Plugin GIS Generic (myConnect)";

        public const string PluginGISGenericIdentifier = "GenericOn";

        public const string PluginGISIFMDescription = "Plugin IFM";

        public const string PluginGISIFMIdentifier = "IFMOn";

        public const string PluginGISIntraMapsDescription = "Plugin IntraMaps 7.5";

        public const string PluginGISIntraMapsIdentifier = "IntraMapsOn";

        public const string PluginGISMapXtremeDescription = "Plugin MapXtreme";

        public const string PluginGISMapXtremeIdentifier = "MapXtremeOn";

        public const string PluginGISTechnologyOneDescription = "Plugin TechnologyOne";

        public const string PluginGISTechnologyOneIdentifier = "TechnologyOneOn";

        public const string PluginTechnologyOneDescription = "Plugin TechnologyOne";

        public const string PluginTechnologyOneIdentifier = "TechnologyOneOn";

        public const string PluginOpenSpatialDescription = "Plugin OpenSpatial";

        public const string PluginOpenSpatialIdentifier = "OpenSpatialOn";

        public const string PluginGISIntramap8Description = "Plugin IntraMaps 8";

        public const string PluginGISIntramap8Identifier = "IntraMaps8On";

        /// <summary>
        /// Nested inside ApplicationDescriptors, so callers reach these as
        /// ApplicationDescriptors.ObsoleteApplicationDescriptors.X. Despite the class name, both
        /// RightList and MyData16AdditionalRightList still add all five pairs as sub-rights.
        /// </summary>
        public class ObsoleteApplicationDescriptors
        {
            public const string PivotReportIdentifier = "IsPivotReportOn";
            public const string PivotReportDescription = "Pivot Report";

            public const string CustomReportingIdentifier = "IsCustomReportingOn";
            public const string CustomReportingDescription = "Custom Reporting";
            
            public const string AllGisIdentifier = "IsAllGisOn";
            public const string AllGisDescription = "All Gis";

            public const string ExpressionCustomizationIdentifier = "IsExpressionCustomizationOn";
            public const string ExpressionCustomizationDescription = "Expression Customisation";

            public const string ManualManagementIdentifier = "IsManualManagementOn";
            public const string ManualManagementDescription = "Manual Management";
        }

        #endregion

        #region Web Services

        /// <summary>
        /// RightList adds the web service right under the same parent as the application rights,
        /// not as a separate top-level entry.
        /// </summary>
        public const string WebServiceDescription = "Web Service";

        public const string WebServiceIdentifier = "WebServiceOn";

        #endregion

        #region Asset Cloud

        /// <summary>
        /// Asset Cloud and its offline variant are distinct rights with separate identifiers, and
        /// RightList adds both, the online one first.
        /// </summary>
        public const string AssetCloudDescription = "Asset Cloud";

        public const string AssetCloudIdentifier = "AssetCloudOn";

        public const string AssetCloudOfflineDescription = "Asset Cloud Offline";

        public const string AssetCloudOfflineIdentifier = "AssetCloudOfflineOn";
        #endregion

        #region myData

        /// <summary>
        /// RightList adds myData core as its first sub-right, and its identifier starts with
        /// lowercase myData rather than Is.
        /// </summary>
        public const string MyDataCoreDescription = "myData Core";
        public const string MyDataCoreIdentifier = "myDataCoreOn";

        #endregion
    }
}
