/*
 * Turns a licence into the myData feature profile. The constructor passes the licence's right
 * objects through RightGuiRecordHandler and indexes the resulting records by key. For each
 * licensable feature it then records whether a key with the expected name is present, and the
 * getters only return those stored answers. Eight features (assessments, asset contacts,
 * associated assets, documents, photos, risk, split and merge, treatment) are constants that stay
 * on whatever the licence holds. Branding, name and package type match the fixed myData
 * descriptor. All answers are settled once the object is built, so the licence is read only in the
 * constructor.
 */
using MyData.Components.ApplicationCustomization;
using MyData.Properties;
using System.Drawing;
using System.Linq;
using Cysalix.Common.ApplicationCustomization;
using Cysalix.Licence;
namespace MyData.ApplicationCustomization
{
    /// <summary>
    /// Every licensed flag defaults to off. A feature is on only when its exact key is among the
    /// licence's rights, so if no key matches, only the eight constant features are on.
    /// </summary>
    internal class MyDataLicenseApplicationDescriptor : IMyDataPackageDescriptor, IApplicationResourceDescriptor
    {
        /// <summary>
        /// These eight switches are compile-time constants, so no licence content can turn them
        /// off; they are never looked up in the rights dictionary.
        /// </summary>
        private const bool assessmentsOn = true;
        private const bool assetContactOn = true;
        private const bool associatedAssetOn = true;
        private const bool documentsOn = true;
        private const bool photosOn = true;
        private const bool riskOn = true;
        private const bool splitAndMergeOn = true;
        private const bool treatmentOn = true;
        /// <summary>
        /// These fields are readonly, so they can change only inside the constructor. A later
        /// change to the licence object does not alter them, and a new descriptor must be built to
        /// pick up a new licence.
        /// </summary>
        private readonly bool assetSpecificReportOn;
        private readonly bool bookingManagementOn;
        private readonly bool civicaIntegrationOn;
        private readonly bool smpReportIntegrationOn;
        private readonly bool eSCOn;
        private readonly bool enterpriseDataExchangeOn;
        private readonly bool fleetAndPlantManagementOn;
        private readonly bool focusIntegrationOn;
        private readonly bool iRISIntegrationOn;
        private readonly bool dralaDexIntegrationOn;
        private readonly bool sustainabilityOn;
        private readonly bool taxationOn;
        private readonly bool workManagementOn;
        private readonly bool graffitiOn;
        private readonly bool customReportingOn;
        private readonly bool isPmOn;
        private readonly bool isWincanOn;
        private readonly bool _pluginGISArcGISEngineisOn;
        private readonly bool _pluginGISArcGISServerisOn;
        private readonly bool _pluginGISDekhoisOn;
        private readonly bool _pluginGISEnlightenisOn;
        private readonly bool _pluginGISEnquiryisOn;
        private readonly bool _pluginGISExponareisOn;
        private readonly bool _pluginGISGenericisOn;
        private readonly bool _pluginIFMisOn;
        private readonly bool _pluginGISIntraMapsisOn;
        private readonly bool _pluginGISMapXtremeisOn;
        private readonly bool _pluginGISTechnologyOneisOn;
        private readonly bool _pluginGISIntraMaps8isOn;
        private readonly bool _isWebServiceOn;
        private readonly bool _isAssetCloudOn;
        private readonly bool _isAssetCloudOfflineOn;
        private readonly bool _isMyDataCoreOn;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="assetIndexLicenseContent"></param>
        public MyDataLicenseApplicationDescriptor(AssetIndexLicenseContent assetIndexLicenseContent)
        {
            // Keys each record by GetKey so that every later check is a dictionary membership
            // test. ToDictionary throws ArgumentException if two records yield the same key, and
            // the constructor then fails instead of building a profile.
            var rightsGuiDictionary = RightGuiRecordHandler.GetRightGuiRecordList(assetIndexLicenseContent.RightObjects).ToDictionary(o => o.GetKey());
            // Package
            enterpriseDataExchangeOn = rightsGuiDictionary.ContainsKey("{07A050DF-DBC4-4CF7-9FC9-03A7938942FA} - IsEnterpriseDataExchangeOn");
            workManagementOn = rightsGuiDictionary.ContainsKey("{07A050DF-DBC4-4CF7-9FC9-03A7938942FA} - IsWorkManagementOn");
            sustainabilityOn = rightsGuiDictionary.ContainsKey("{07A050DF-DBC4-4CF7-9FC9-03A7938942FA} - IsSustainabilityOn");
            bookingManagementOn = rightsGuiDictionary.ContainsKey("{07A050DF-DBC4-4CF7-9FC9-03A7938942FA} - IsBookingManagementOn");
            fleetAndPlantManagementOn = rightsGuiDictionary.ContainsKey("{07A050DF-DBC4-4CF7-9FC9-03A7938942FA} - IsFleetAndPlantManagementOn");
            taxationOn = rightsGuiDictionary.ContainsKey("{07A050DF-DBC4-4CF7-9FC9-03A7938942FA} - IsTaxationOn");
            //Integration
            focusIntegrationOn = rightsGuiDictionary.ContainsKey("{07A050DF-DBC4-4CF7-9FC9-03A7938942FA} - IsFocusIntegrationOn");
            civicaIntegrationOn = rightsGuiDictionary.ContainsKey("{07A050DF-DBC4-4CF7-9FC9-03A7938942FA} - IsCivicaIntegrationOn");
            smpReportIntegrationOn = rightsGuiDictionary.ContainsKey("{07A050DF-DBC4-4CF7-9FC9-03A7938942FA} - IsSMPReportIntegrationOn");
            dralaDexIntegrationOn = rightsGuiDictionary.ContainsKey("{07A050DF-DBC4-4CF7-9FC9-03A7938942FA} - IsDRALADEXIntegrationOn");
            eSCOn = rightsGuiDictionary.ContainsKey("{07A050DF-DBC4-4CF7-9FC9-03A7938942FA} - IsESCOn");
            iRISIntegrationOn = rightsGuiDictionary.ContainsKey("{07A050DF-DBC4-4CF7-9FC9-03A7938942FA} - IsIRISIntegrationOn");
            // Tab
            assetSpecificReportOn = rightsGuiDictionary.ContainsKey("{07A050DF-DBC4-4CF7-9FC9-03A7938942FA} - IsAssetSpecificReportOn");
            graffitiOn = rightsGuiDictionary.ContainsKey("{07A050DF-DBC4-4CF7-9FC9-03A7938942FA} - IsGoodByeGraffitiOn");
            isPmOn = rightsGuiDictionary.ContainsKey("{07A050DF-DBC4-4CF7-9FC9-03A7938942FA} - IsPMProgramOn");
            isWincanOn = rightsGuiDictionary.ContainsKey("{07A050DF-DBC4-4CF7-9FC9-03A7938942FA} - IsWincanOn");

            // CUSTOM MAP PLUGIN
            _pluginGISArcGISEngineisOn = rightsGuiDictionary.ContainsKey("{07A050DF-DBC4-4CF7-9FC9-03A7938942FA} - ArcGISEngineOn");
            _pluginGISArcGISServerisOn = rightsGuiDictionary.ContainsKey("{07A050DF-DBC4-4CF7-9FC9-03A7938942FA} - ArcGISServerOn");
            _pluginGISDekhoisOn = rightsGuiDictionary.ContainsKey("{07A050DF-DBC4-4CF7-9FC9-03A7938942FA} - DekhoOn");
            _pluginGISEnlightenisOn = rightsGuiDictionary.ContainsKey("{07A050DF-DBC4-4CF7-9FC9-03A7938942FA} - EnlightenOn");
            _pluginGISEnquiryisOn = rightsGuiDictionary.ContainsKey("{07A050DF-DBC4-4CF7-9FC9-03A7938942FA} - EnquiryOn");
            _pluginGISExponareisOn = rightsGuiDictionary.ContainsKey("{07A050DF-DBC4-4CF7-9FC9-03A7938942FA} - ExponareOn");
            _pluginGISGenericisOn = rightsGuiDictionary.ContainsKey("{07A050DF-DBC4-4CF7-9FC9-03A7938942FA} - GenericOn");
            _pluginIFMisOn = rightsGuiDictionary.ContainsKey("{07A050DF-DBC4-4CF7-9FC9-03A7938942FA} - IFMOn");
            _pluginGISIntraMapsisOn = rightsGuiDictionary.ContainsKey("{07A050DF-DBC4-4CF7-9FC9-03A7938942FA} - IntraMapsOn");
            _pluginGISMapXtremeisOn = rightsGuiDictionary.ContainsKey("{07A050DF-DBC4-4CF7-9FC9-03A7938942FA} - MapXtremeOn");
            _pluginGISTechnologyOneisOn = rightsGuiDictionary.ContainsKey("{07A050DF-DBC4-4CF7-9FC9-03A7938942FA} - TechnologyOneOn");
            _pluginGISIntraMaps8isOn = rightsGuiDictionary.ContainsKey("{07A050DF-DBC4-4CF7-9FC9-03A7938942FA} - IntraMaps8On");

            // CUSTOM NON MAP PLUGIN
            _isWebServiceOn = rightsGuiDictionary.ContainsKey("{07A050DF-DBC4-4CF7-9FC9-03A7938942FA} - WebServiceOn");
            _isAssetCloudOn = rightsGuiDictionary.ContainsKey("{07A050DF-DBC4-4CF7-9FC9-03A7938942FA} - AssetCloudOn");
            _isAssetCloudOfflineOn = rightsGuiDictionary.ContainsKey("{07A050DF-DBC4-4CF7-9FC9-03A7938942FA} - AssetCloudOfflineOn");
            _isMyDataCoreOn = rightsGuiDictionary.ContainsKey("{07A050DF-DBC4-4CF7-9FC9-03A7938942FA} - myDataCoreOn");
        }

        #region IMyDataPackageDescriptor Members

        /// <summary>
        /// The getters from here on only return the values settled in the constructor or the
        /// constants above, so they never consult the licence again.
        /// </summary>
        public bool IsEnterpriseDataExchangeOn
        {
            get { return enterpriseDataExchangeOn; }
        }

        /// <summary>
        /// Returns a constant, so split and merge stays on even when the licence has no matching
        /// right.
        /// </summary>
        public bool IsSplitAndMergeOn
        {
            get { return splitAndMergeOn; }
        }

        public bool IsWorkManagementOn
        {
            get { return workManagementOn; }
        }

        public bool IsSustainabilityOn
        {
            get { return sustainabilityOn; }
        }

        public bool IsBookingManagementOn
        {
            get { return bookingManagementOn; }
        }

        public bool IsFleetAndPlantManagementOn
        {
            get { return fleetAndPlantManagementOn; }
        }

        public bool IsTaxationOn
        {
            get { return taxationOn; }
        }

        /// <summary>
        /// Risk and treatment below are backed by constants, not checked against the licence.
        /// </summary>
        public bool IsRiskOn
        {
            get { return riskOn; }
        }

        public bool IsTreatmentOn
        {
            get { return treatmentOn; }
        }

        public bool IsFocusIntegrationOn
        {
            get { return focusIntegrationOn; }
        }

        public bool IsCivicaIntegrationOn
        {
            get { return civicaIntegrationOn; }
        }

        public bool IsSMPReportIntegrationOn
        {
            get { return smpReportIntegrationOn; }
        }

        public bool IsDRALADEXIntegrationOn {
			get { return dralaDexIntegrationOn;}
		}

        public bool IsESCOn {
			get { return eSCOn;}
		}
		
        public bool IsIRISIntegrationOn {
			get { return iRISIntegrationOn;}
		}

        /// <summary>
        /// Photos, documents, associated assets, asset contacts and assessments are all backed by
        /// constants in the same way.
        /// </summary>
        public bool IsPhotosOn
        {
            get { return photosOn; }
        }

        public bool IsDocumentsOn
        {
            get { return documentsOn; }
        }

        public bool IsAssociatedAssetOn
        {
            get { return associatedAssetOn; }
        }

        public bool IsAssetContactOn
        {
            get { return assetContactOn; }
        }

        public bool IsAssetSpecificReportOn
        {
            get { return assetSpecificReportOn; }
        }

        public bool IsAssessmentsOn
        {
            get { return assessmentsOn; }
        }

        /// <summary>
        /// Returns true only when the licence carries the graffiti right read in the constructor;
        /// the fixed myData descriptor always returns true here.
        /// </summary>
        public bool IsGoodbyeGraffitiOn
        {
            get { return graffitiOn; }
        }

        public bool IsPMProgramOn
        {
            get { return isPmOn; }
        }

        public bool IsWinCanOn
        {
            get { return isWincanOn; }
        }

        /// <summary>
        /// Report style, package type, name, icon and logo do not depend on the licence and equal
        /// the fixed myData descriptor's values.
        /// </summary>
        public ReportCustomizationType ReportCustomizationType
        {
            get { return ReportCustomizationType.Default; }
        }

        public Cysalix.Common.ApplicationCustomization.ApplicationPackageType ApplicationType
        {
            get { return Cysalix.Common.ApplicationCustomization.ApplicationPackageType.MyData; }
        }

        public string ApplicationName
        {
            get { return "Cysalix myData"; }
        }

        /// <summary>
        /// Empty even though this class is built from a licence, because no licensee name is taken
        /// from the licence content.
        /// </summary>
        public string LicenceTo
        {
            get
            {
                return string.Empty;
            }
        }

        public Icon SystemIcon
        {
            get { return ApplicationResource.MyData; }
        }

        /// <summary>
        /// always return myDataResource logo
        /// </summary>
        public Bitmap ApplicationLogo
        {
            get { return Properties.ApplicationResource.myData_logo_4screen2016; }
        }

        #endregion

        #region IMyDataPackageDescriptor Members


        /// <summary>
        /// Each GIS plugin switch is independent, so a licence may enable, say, only ArcGISServerOn
        /// and EnquiryOn and leave the other map plugins off.
        /// </summary>
        public bool IsPluginGISArcGISEngineOn
        {
            get { return _pluginGISArcGISEngineisOn; }
        }

        public bool IsPluginGISArcGISServerOn
        {
            get { return _pluginGISArcGISServerisOn; }
        }

        public bool IsPluginGISDekhoOn
        {
            get { return _pluginGISDekhoisOn; }
        }

        public bool IsPluginGISEnlightenOn
        {
            get { return _pluginGISEnlightenisOn; }
        }

        public bool IsPluginGISEnquiryOn
        {
            get { return _pluginGISEnquiryisOn; }
        }

        public bool IsPluginGISExponareOn
        {
            get { return _pluginGISExponareisOn; }
        }

        public bool IsPluginGISGenericOn
        {
            get { return _pluginGISGenericisOn; }
        }

        public bool IsPluginGISIFMOn
        {
            get { return _pluginIFMisOn; }
        }

        public bool IsPluginGISIntraMapsOn
        {
            get { return _pluginGISIntraMapsisOn; }
        }

        public bool IsPluginGISMapXtremeOn
        {
            get { return _pluginGISMapXtremeisOn; }
        }

        public bool IsPluginGISTechnologyOneOn
        {
            get { return _pluginGISTechnologyOneisOn; }
        }

        public bool IsPluginGISIntraMaps8On
        {
            get { return _pluginGISIntraMaps8isOn; }
        }
  

        /// <summary>
        /// These non-map plugin switches are licence-gated here, whereas the fixed myData
        /// descriptor returns true for them and MyValuer returns false.
        /// </summary>
        public bool IsWebServiceOn
        {
            get { return _isWebServiceOn; }
        }

        public bool IsAssetCloudOn
        {
            get { return _isAssetCloudOn; }
        }

        public bool IsAssetCloudOfflineOn
        {
            get { return _isAssetCloudOfflineOn; }
        }

        /// <summary>
        /// Reflects the "myDataCoreOn" right only; it is not derived from any other switch.
        /// </summary>
        public bool IsMyDataCoreOn
        {
            get { return _isMyDataCoreOn; }
        }

        #endregion
    }
}
