/*
 * Supplies a fixed, reduced feature and branding profile for the MyValuer package. Core asset
 * features are on: enterprise data exchange, split and merge, risk, treatment, photos, documents,
 * associated assets, asset contacts, assessments and asset-specific reports. Every other package,
 * integration, tab and plugin switch returns false, including all GIS and non-map plugins.
 * Branding uses the MyValuer name, package type, icon, splash image and logo resources. Like the
 * fixed myData descriptor, it holds no state and reads no licence, so its answers never change.
 */
using MyData.Components.ApplicationCustomization;
using MyData.Properties;
using System.Drawing;
using Cysalix.Common.ApplicationCustomization;

namespace MyData.ApplicationCustomization
{
    /// <summary>
    /// To change what MyValuer offers, edit the literal in the matching getter; no constructor or
    /// licence lookup stands behind these values.
    /// </summary>
    class MyValuerApplicationDescriptor : IMyDataPackageDescriptor, IApplicationResourceDescriptor
    {
        #region IMyDataPackageDescriptor Members

        public bool IsEnterpriseDataExchangeOn
        {
            get { return true; }
        }

        /// <summary>
        /// Home page handling is off here, as in the fixed myData descriptor.
        /// </summary>
        public bool IsHomePageOn
        {
            get { return false; }
        }

        public bool IsSplitAndMergeOn
        {
            get { return true; }
        }

        public bool IsWorkManagementOn
        {
            get { return false; }
        }

        /// <summary>
        /// Returns null rather than text, so any caller reading this label must handle null; with
        /// work management off, there is no label to show.
        /// </summary>
        public string WorkManagementLabel
        {
            get { return null; }
        }

        public bool IsSustainabilityOn
        {
            get { return false; }
        }

        public bool IsBookingManagementOn
        {
            get { return false; }
        }

        public bool IsFleetAndPlantManagementOn
        {
            get { return false; }
        }

        public bool IsTaxationOn
        {
            get { return false; }
        }

        /// <summary>
        /// Risk and treatment stay on in this reduced profile.
        /// </summary>
        public bool IsRiskOn
        {
            get { return true; }
        }

        public bool IsTreatmentOn
        {
            get { return true; }
        }

        /// <summary>
        /// All integrations from here through IRIS return false, so none is offered under MyValuer.
        /// </summary>
        public bool IsFocusIntegrationOn
        {
            get { return false; }
        }

        public bool IsCivicaIntegrationOn
        {
            get { return false; }
        }

        public bool IsSMPReportIntegrationOn
        {
            get { return false; }
        }

        public bool IsDRALADEXIntegrationOn {
			get { return false;}
		}

        public bool IsESCOn {
			get { return false;}
		}
		
        public bool IsIRISIntegrationOn {
			get { return false;}
		}

        /// <summary>
        /// Photos, documents, associated assets, asset contacts, assessments and asset-specific
        /// reports are the tab features left on.
        /// </summary>
        public bool IsPhotosOn
        {
            get { return true; }
        }

        public bool IsDocumentsOn
        {
            get { return true; }
        }

        public bool IsAssociatedAssetOn
        {
            get { return true; }
        }

        public bool IsAssetContactOn
        {
            get { return true; }
        }

        public bool IsAssessmentsOn
        {
            get { return true; }
        }

        public bool IsAssetSpecificReportOn
        {
            get { return true; }
        }

        // it is for hiding/showing Goodbye Graffiti ribbon button 
        public bool IsGoodbyeGraffitiOn
        {
            // Returns false, so the graffiti ribbon button is hidden for MyValuer.
            get { return false; }
        }

        public bool IsPMProgramOn
        {
            get { return false; }
        }

        public bool IsWinCanOn
        {
            get { return false; }
        }

        /// <summary>
        /// The product name differs from myData's, so any code showing ApplicationName displays
        /// MyValuer.
        /// </summary>
        public string ApplicationName
        {
            get
            {
                return "MyValuer";
            }
        }

        /// <summary>
        /// Always empty, because nothing here reads a licence.
        /// </summary>
        public string LicenceTo
        {
            get
            {
                return string.Empty;
            }
        }

        public Cysalix.Common.ApplicationCustomization.ApplicationPackageType ApplicationType
        {
            get { return Cysalix.Common.ApplicationCustomization.ApplicationPackageType.MyValuer; }
        }

        public Cysalix.Common.ApplicationCustomization.ReportCustomizationType ReportCustomizationType
        {
            get { return Cysalix.Common.ApplicationCustomization.ReportCustomizationType.Default; }
        }

        public Icon SystemIcon
        {
            get { return ApplicationResource.MyValuer; }
        }

        /// <summary>
        /// A splash image that neither myData descriptor exposes.
        /// </summary>
        public Bitmap SplashScreen
        {
            get { return ApplicationResource.myValuer_splash; }
        }

        /// <summary>
        /// return MyValuerResource's logo
        /// </summary>
        public Bitmap ApplicationLogo
        {
            get { return Properties.ApplicationResource.myValuer_logo_4screen; }
        }

        #endregion

        #region IMyDataPackageDescriptor Members


        /// <summary>
        /// Every GIS map plugin switch below returns false, so no map plugin is offered.
        /// </summary>
        public bool IsPluginGISArcGISEngineOn
        {
            get { return false; }
        }

        public bool IsPluginGISArcGISServerOn
        {
            get { return false; }
        }

        public bool IsPluginGISDekhoOn
        {
            get { return false; }
        }

        public bool IsPluginGISEnlightenOn
        {
            get { return false; }
        }

        public bool IsPluginGISEnquiryOn
        {
            get { return false; }
        }

        public bool IsPluginGISExponareOn
        {
            get { return false; }
        }

        public bool IsPluginGISGenericOn
        {
            get { return false; }
        }

        public bool IsPluginGISIFMOn
        {
            get { return false; }
        }

        public bool IsPluginGISIntraMapsOn
        {
            get { return false; }
        }

        public bool IsPluginGISMapXtremeOn
        {
            get { return false; }
        }

        public bool IsPluginGISTechnologyOneOn
        {
            get { return false; }
        }

        public bool IsPluginGISIntraMaps8On
        {
            get { return false; }
        }

        /// <summary>
        /// The non-map plugins, including AssetCloud and myData core, are off too.
        /// </summary>
        public bool IsWebServiceOn
        {
            get { return false; }
        }

        public bool IsAssetCloudOn
        {
            get { return false; }
        }

        public bool IsAssetCloudOfflineOn
        {
            get { return false; }
        }

        public bool IsMyDataCoreOn
        {
            get { return false; }
        }

        #endregion
    }
}
