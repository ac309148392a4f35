/*
 * Builds the package descriptor from license content, turning its right objects into records keyed
 * by GetKey. Only four flags are taken from the license. The web service, asset cloud, asset cloud
 * offline and core flags are on when their key is present. Every other flag is never assigned in
 * this class, so it reports false. Because all values are fixed once the constructor finishes, the
 * descriptor stays constant for the lifetime of the object.
 */
using Cysalix.Licence;
using MyData.Components.ApplicationCustomization;
using System.Linq;

namespace myDataWebService.ServiceHost
{
    public class LicensedWebServiceApplicationDescriptor : IMyDataPackageDescriptor
    {
        /// <summary>
        /// These four are the only flags the constructor sets, and readonly keeps them fixed after
        /// construction.
        /// </summary>
        private readonly bool _isWebServiceOn ;
        private readonly bool _isAssetCloudOn ;
        private readonly bool _isAssetCloudOfflineOn ;
		/// <summary>
		/// None of the fields from here on is ever assigned, so each keeps its default of false.
		/// </summary>
		private bool _isEnterpriseDataExchangeOn ;
		private bool _isSplitAndMergeOn ;
		private bool _isWorkManagementOn ;
		private bool _isBookingManagementOn ;
		private bool _isFleetAndPlantManagementOn ;
		private bool _isSustainabilityOn ;
		private bool _isTaxationOn ;
		private bool _isRiskOn ;
		private bool _isTreatmentOn ;
		private bool _isFocusIntegrationOn ;
		private bool _isCivicaIntegrationOn ;
		private bool _isDraladexIntegrationOn ;
		private bool _isEscOn ;
		private bool _isIrisIntegrationOn ;
		private bool _isAssessmentsOn ;
		private bool _isPhotosOn ;
		private bool _isDocumentsOn ;
		private bool _isAssociatedAssetOn ;
		private bool _isAssetContactOn ;
		private bool _isAssetSpecificReportOn ;
		private bool _isGoodbyeGraffitiOn ;
		private bool _isPmProgramOn ;
		private bool _isPluginGisArcGisEngineOn ;
		private bool _isPluginGisArcGisServerOn ;
		private bool _isPluginGisDekhoOn ;
		private bool _isPluginGisEnlightenOn ;
		private bool _isPluginGisEnquiryOn ;
		private bool _isPluginGisExponareOn ;
		private bool _isPluginGisGenericOn ;
		private bool _isPluginGisifmOn ;
		private bool _isPluginGisIntraMapsOn ;
		private bool _isPluginGisMapXtremeOn ;
		private bool _isPluginGisTechnologyOneOn ;
        /// <summary>
        /// Set in the constructor like the readonly flags above, though not declared readonly.
        /// </summary>
        private bool _isMyDataCoreOn;
        /// <summary>
        /// Never assigned, so IsWinCanOn is always false.
        /// </summary>
        private bool _isWincanOn;
        private bool _isPluginGisIntraMaps8On;

        public LicensedWebServiceApplicationDescriptor(AssetIndexLicenseContent assetIndexLicenseContent)
		{
            // The dictionary exists only for key lookups. ToDictionary throws ArgumentException if
            // two right records share a key, and null license content throws before any flag is
            // set.
            var rightlist = RightGuiRecordHandler.GetRightGuiRecordList(assetIndexLicenseContent.RightObjects).ToDictionary(o => o.GetKey());
            // Keys are the same braced identifier, then " - ", then the right name. They are
            // matched exactly and case-sensitively. For example, a license whose records give keys
            // ending in " - WebServiceOn" and " - myDataCoreOn" yields IsWebServiceOn and
            // IsMyDataCoreOn true and both asset cloud flags false. A key ending " - MyDataCoreOn"
            // would not match.
            _isWebServiceOn = rightlist.ContainsKey("{07A050DF-DBC4-4CF7-9FC9-03A7938942FA} - WebServiceOn");
            _isAssetCloudOn = rightlist.ContainsKey("{07A050DF-DBC4-4CF7-9FC9-03A7938942FA} - AssetCloudOn");
            _isAssetCloudOfflineOn = rightlist.ContainsKey("{07A050DF-DBC4-4CF7-9FC9-03A7938942FA} - AssetCloudOfflineOn");
            _isMyDataCoreOn = rightlist.ContainsKey("{07A050DF-DBC4-4CF7-9FC9-03A7938942FA} - myDataCoreOn");
		}

		public bool IsEnterpriseDataExchangeOn { get { return _isEnterpriseDataExchangeOn; }}
		public bool IsSplitAndMergeOn { get { return _isSplitAndMergeOn; }}
		public bool IsWorkManagementOn { get { return _isWorkManagementOn; }}
		public bool IsBookingManagementOn { get { return _isBookingManagementOn; }}
		public bool IsFleetAndPlantManagementOn { get { return _isFleetAndPlantManagementOn; }}
		public bool IsSustainabilityOn { get { return _isSustainabilityOn; }}
		public bool IsTaxationOn { get { return _isTaxationOn; }}
		public bool IsRiskOn { get { return _isRiskOn; }}
		public bool IsTreatmentOn { get { return _isTreatmentOn; }}
		public bool IsFocusIntegrationOn { get { return _isFocusIntegrationOn; }}
		public bool IsCivicaIntegrationOn { get { return _isCivicaIntegrationOn; }}
		/// <summary>
		/// The private setter is never called, so this is always false.
		/// </summary>
		public bool IsSMPReportIntegrationOn { get; private set; }
		public bool IsDRALADEXIntegrationOn { get { return _isDraladexIntegrationOn; }}
		public bool IsESCOn { get { return _isEscOn; }}
		public bool IsIRISIntegrationOn { get { return _isIrisIntegrationOn; }}
		public bool IsAssessmentsOn { get { return _isAssessmentsOn; }}
		public bool IsPhotosOn { get { return _isPhotosOn; }}
		public bool IsDocumentsOn { get { return _isDocumentsOn; }}
		public bool IsAssociatedAssetOn { get { return _isAssociatedAssetOn; }}
		public bool IsAssetContactOn { get { return _isAssetContactOn; }}
		public bool IsAssetSpecificReportOn { get { return _isAssetSpecificReportOn; }}
		public bool IsGoodbyeGraffitiOn { get { return _isGoodbyeGraffitiOn; }}
		public bool IsPMProgramOn { get { return _isPmProgramOn; }}
        /// <summary>
        /// Backed by _isWincanOn, which is never assigned, so this reports false for every license.
        /// </summary>
        public bool IsWinCanOn { get { return _isWincanOn; } }
		/// <summary>
		/// All the GIS plugin flags report false whatever the license holds.
		/// </summary>
		public bool IsPluginGISArcGISEngineOn { get { return _isPluginGisArcGisEngineOn; }}
		public bool IsPluginGISArcGISServerOn { get { return _isPluginGisArcGisServerOn; }}
		public bool IsPluginGISDekhoOn { get { return _isPluginGisDekhoOn; }}
		public bool IsPluginGISEnlightenOn { get { return _isPluginGisEnlightenOn; }}
		public bool IsPluginGISEnquiryOn { get { return _isPluginGisEnquiryOn; }}
		public bool IsPluginGISExponareOn { get { return _isPluginGisExponareOn; }}
		public bool IsPluginGISGenericOn { get { return _isPluginGisGenericOn; }}
		public bool IsPluginGISIFMOn { get { return _isPluginGisifmOn; }}
		public bool IsPluginGISIntraMapsOn { get { return _isPluginGisIntraMapsOn; }}
		public bool IsPluginGISMapXtremeOn { get { return _isPluginGisMapXtremeOn; }}
		public bool IsPluginGISTechnologyOneOn { get { return _isPluginGisTechnologyOneOn; }}
        public bool IsPluginGISIntraMaps8On { get { return _isPluginGisIntraMaps8On; } }
        /// <summary>
        /// Only these four properties and their fields vary with the license.
        /// </summary>
        public bool IsWebServiceOn { get { return _isWebServiceOn; } }
        public bool IsAssetCloudOn { get { return _isAssetCloudOn; } }
        public bool IsAssetCloudOfflineOn { get { return _isAssetCloudOfflineOn; } }
        public bool IsMyDataCoreOn { get { return _isMyDataCoreOn; } }
	}
}
