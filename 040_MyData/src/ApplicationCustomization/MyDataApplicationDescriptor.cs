/*
 * Supplies a fixed feature and branding profile for the full myData package: every feature,
 * integration and plugin switch returns true except IsHomePageOn, and the name, package type,
 * report style, icon and logo are constants or application resources. Nothing reads a licence or
 * keeps state, so every instance gives the same answers and callers can query it at any time and
 * in any order. It implements the same two interfaces as the licence-driven and MyValuer
 * descriptors, so a caller holding those interfaces can use a fully enabled profile, a
 * licence-derived one or the reduced MyValuer one.
 */
using MyData.Components.ApplicationCustomization;
using Cysalix.Common.ApplicationCustomization;
namespace MyData.ApplicationCustomization
{
    /// <summary>
    /// Each property is a hard-coded answer. To turn a feature off for this profile, change the
    /// literal returned in its getter, since no constructor or field feeds these values.
    /// </summary>
    class MyDataApplicationDescriptor : IMyDataPackageDescriptor, IApplicationResourceDescriptor
    {
        #region IMyDataPackageDescriptor Members

        public bool IsEnterpriseDataExchangeOn
        {
            get { return true; }
        }

        /// <summary>
        /// This is the only switch in this class that returns false, so home page handling is off
        /// for this profile while everything else is on.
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
            get { return true; }
        }

        public bool IsSustainabilityOn
        {
            get { return true; }
        }

        public bool IsBookingManagementOn
        {
            get { return true; }
        }

        public bool IsFleetAndPlantManagementOn
        {
            get { return true; }
        }

        public bool IsTaxationOn
        {
            get { return true; }
        }

        public bool IsRiskOn
        {
            get { return true; }
        }

        public bool IsTreatmentOn
        {
            get { return true; }
        }

        public bool IsFocusIntegrationOn
        {
            get { return true; }
        }

        public bool IsCivicaIntegrationOn
        {
            get { return true; }
        }

        public bool IsSMPReportIntegrationOn
        {
            get { return true; }
        }

        public bool IsDRALADEXIntegrationOn {
			get { return true;}
		}

        public bool IsESCOn {
			get { return true;}
		}
		
        public bool IsIRISIntegrationOn {
			get { return true;}
		}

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

        public bool IsAssetSpecificReportOn
        {
            get { return true; }
        }

        public bool IsAssessmentsOn
        {
            get { return true; }
        }

        // it is for hiding/showing Goodbye Graffiti ribbon button 
        public bool IsGoodbyeGraffitiOn
        {
            get { return true; }
        }

        public bool IsPMProgramOn
        {
            get { return true; }
        }

        public bool IsWinCanOn
        {
            get { return true; }
        }

        /// <summary>
        /// The product name is identical to the licence-driven descriptor's value, so the two
        /// myData profiles cannot be told apart by name.
        /// </summary>
        public string ApplicationName
        {
            get
            {
                return "Cysalix myData";
            }
        }

        /// <summary>
        /// Always empty, because this class reads no licence and so has no licensee to report.
        /// </summary>
        public string LicenceTo
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Reports the MyData package type, the same as the licence-driven descriptor; MyValuer
        /// reports its own type.
        /// </summary>
        public Cysalix.Common.ApplicationCustomization.ApplicationPackageType ApplicationType
        {
            get { return Cysalix.Common.ApplicationCustomization.ApplicationPackageType.MyData; }
        }

        public Cysalix.Common.ApplicationCustomization.ReportCustomizationType ReportCustomizationType
        {
            get { return Cysalix.Common.ApplicationCustomization.ReportCustomizationType.Default; }
        }

        /// <summary>
        /// return myDataResource logo
        /// </summary>
        public System.Drawing.Bitmap ApplicationLogo
        {
            // This is the same logo resource the licence-driven descriptor returns.
            get { return MyData.Properties.ApplicationResource.myData_logo_4screen2016; }
        }

        public System.Drawing.Icon SystemIcon
        {
            get { return MyData.Properties.ApplicationResource.MyData; }
        }
        #endregion

        #region IMyDataPackageDescriptor Members


        /// <summary>
        /// Every GIS map plugin switch below returns true, so all map plugins are offered in this
        /// profile; the licence-driven descriptor gates each one separately.
        /// </summary>
        public bool IsPluginGISArcGISEngineOn
        {
            get { return true; }
        }

        public bool IsPluginGISArcGISServerOn
        {
            get { return true; }
        }

        public bool IsPluginGISDekhoOn
        {
            get { return true; }
        }

        public bool IsPluginGISEnlightenOn
        {
            get { return true; }
        }

        public bool IsPluginGISEnquiryOn
        {
            get { return true; }
        }

        public bool IsPluginGISExponareOn
        {
            get { return true; }
        }

        public bool IsPluginGISGenericOn
        {
            get { return true; }
        }

        public bool IsPluginGISIFMOn
        {
            get { return true; }
        }

        public bool IsPluginGISIntraMapsOn
        {
            get { return true; }
        }

        public bool IsPluginGISMapXtremeOn
        {
            get { return true; }
        }

        public bool IsPluginGISTechnologyOneOn
        {
            get { return true; }
        }

        public bool IsPluginGISIntraMaps8On
        {
            get { return true; }
        }

        /// <summary>
        /// The non-map plugin switches from here on also all return true.
        /// </summary>
        public bool IsWebServiceOn
        {
            get { return true; }
        }

        public bool IsAssetCloudOn
        {
            get { return true; }
        }

        public bool IsAssetCloudOfflineOn
        {
            get { return true; }
        }

        public bool IsMyDataCoreOn
        {
            get { return true; }
        }

        #endregion
    }
}
