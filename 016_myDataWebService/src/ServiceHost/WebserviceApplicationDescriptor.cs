/*
 * Gives a fixed package descriptor that needs no license content. Only the web service, asset
 * cloud, asset cloud offline and core flags are on. Every module, integration and GIS plugin flag
 * is off. The licensed descriptor derives those same four flags from license keys, while every
 * other flag there is also false. Both descriptors therefore differ only when a license lacks one
 * of the four rights.
 */
using MyData.Components.ApplicationCustomization;

namespace myDataWebService.ServiceHost
{
    /// <summary>
    /// Holds no state, so every instance answers the same way and can be created freely.
    /// </summary>
    public class WebServiceApplicationDescriptor : IMyDataPackageDescriptor
    {
        /// <summary>
        /// These module and integration flags are constant false. Code that checks them through
        /// IMyDataPackageDescriptor treats those features as absent here.
        /// </summary>
        public bool IsEnterpriseDataExchangeOn { get { return false; } }
        public bool IsSplitAndMergeOn { get { return false; } }
        public bool IsWorkManagementOn { get { return false; } }
        public bool IsBookingManagementOn { get { return false; } }
        public bool IsFleetAndPlantManagementOn { get { return false; } }
        public bool IsSustainabilityOn { get { return false; } }
        public bool IsTaxationOn { get { return false; } }
        public bool IsRiskOn { get { return false; } }
        public bool IsTreatmentOn { get { return false; } }
        public bool IsFocusIntegrationOn { get { return false; } }
        public bool IsCivicaIntegrationOn { get { return false; } }
        public bool IsSMPReportIntegrationOn { get { return false; } }
        public bool IsDRALADEXIntegrationOn { get { return false; } }
        public bool IsESCOn { get { return false; } }
        public bool IsIRISIntegrationOn { get { return false; } }
        public bool IsAssessmentsOn { get { return false; } }
        public bool IsPhotosOn { get { return false; } }
        public bool IsDocumentsOn { get { return false; } }
        public bool IsAssociatedAssetOn { get { return false; } }
        public bool IsAssetContactOn { get { return false; } }
        public bool IsAssetSpecificReportOn { get { return false; } }
        public bool IsGoodbyeGraffitiOn { get { return false; } }
        public bool IsPMProgramOn { get { return false; } }
        public bool IsWinCanOn { get { return false; } }
        /// <summary>
        /// Every GIS plugin flag is off, so no GIS integration is reported for this descriptor.
        /// </summary>
        public bool IsPluginGISArcGISEngineOn { get { return false; } }
        public bool IsPluginGISArcGISServerOn { get { return false; } }
        public bool IsPluginGISDekhoOn { get { return false; } }
        public bool IsPluginGISEnlightenOn { get { return false; } }
        public bool IsPluginGISEnquiryOn { get { return false; } }
        public bool IsPluginGISExponareOn { get { return false; } }
        public bool IsPluginGISGenericOn { get { return false; } }
        public bool IsPluginGISIFMOn { get { return false; } }
        public bool IsPluginGISIntraMapsOn { get { return false; } }
        public bool IsPluginGISMapXtremeOn { get { return false; } }
        public bool IsPluginGISTechnologyOneOn { get { return false; } }
        public bool IsPluginGISIntraMaps8On { get { return false; } }
        /// <summary>
        /// These four are constant true here, while the licensed descriptor sets each one only when
        /// its right key appears in the license.
        /// </summary>
        public bool IsWebServiceOn { get { return true; } }
        public bool IsAssetCloudOn { get { return true; } }
        public bool IsAssetCloudOfflineOn { get { return true; } }
        public bool IsMyDataCoreOn { get { return true; } }
    }
}
