/*
 * Declares a read-only set of boolean switches, one for each optional package, integration or
 * plugin. An implementer reports each one as on or off. Every member is a get-only property, so
 * callers can read the switches but not change them through this interface.
 */
namespace MyData.Components.ApplicationCustomization
{
    /// <summary>
    /// Describes which packages are switched on
    /// </summary>
    public interface IMyDataPackageDescriptor
    {
        bool IsEnterpriseDataExchangeOn { get; }

        bool IsSplitAndMergeOn { get; }

        bool IsWorkManagementOn { get; }

        bool IsBookingManagementOn { get; }

        bool IsFleetAndPlantManagementOn { get; }

        bool IsSustainabilityOn { get; }

        bool IsTaxationOn { get; }

        bool IsRiskOn { get; }

        bool IsTreatmentOn { get; }

        bool IsFocusIntegrationOn { get; }

        bool IsCivicaIntegrationOn { get; }

        bool IsSMPReportIntegrationOn { get; }

        bool IsDRALADEXIntegrationOn { get; }

        bool IsESCOn { get; }

        bool IsIRISIntegrationOn { get; }

        bool IsAssessmentsOn { get; }

        bool IsPhotosOn { get; }

        bool IsDocumentsOn { get; }

        bool IsAssociatedAssetOn { get; }

        bool IsAssetContactOn { get; }

        bool IsAssetSpecificReportOn { get; }

        bool IsGoodbyeGraffitiOn { get; }

        bool IsPMProgramOn { get; }

        bool IsWinCanOn { get; }

        /// <summary>
        /// The Plugin GIS flags from here on are independent booleans, so the interface itself does
        /// not stop more than one from reading as on at once.
        /// </summary>
        bool IsPluginGISArcGISEngineOn { get; }

        bool IsPluginGISArcGISServerOn { get; }

        bool IsPluginGISDekhoOn { get; }

        bool IsPluginGISEnlightenOn { get; }

        bool IsPluginGISEnquiryOn { get; }

        bool IsPluginGISExponareOn { get; }

        bool IsPluginGISGenericOn { get; }

        bool IsPluginGISIFMOn { get; }

        bool IsPluginGISIntraMapsOn { get; }

        bool IsPluginGISMapXtremeOn { get; }

        bool IsPluginGISTechnologyOneOn { get; }

        /// <summary>
        /// IntraMaps8 has its own flag, separate from IsPluginGISIntraMapsOn.
        /// </summary>
        bool IsPluginGISIntraMaps8On { get; }

        bool IsWebServiceOn { get; }

        bool IsAssetCloudOn { get; }

        /// <summary>
        /// Offline mode is exposed as its own flag, separate from IsAssetCloudOn.
        /// </summary>
        bool IsAssetCloudOfflineOn { get; }

        bool IsMyDataCoreOn { get; }
    }
}
