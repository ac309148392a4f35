/*
 * Answers the package-descriptor feature questions for the admin application with fixed values.
 * Each of the forty-one properties is a getter returning a literal, with no field, constructor or
 * lookup behind it. All of them return true except IsHomePageOn. Code holding an
 * IMyDataPackageDescriptor backed by this class therefore gets the same answers on every read,
 * whatever database or user is involved.
 */
using MyData.Components.ApplicationCustomization;

namespace MyData.Admin.Helpers
{
    internal class MyDataAdminAppDescriptor : IMyDataPackageDescriptor
    {
        /// <summary>
        /// To change a feature for the admin application, edit the literal in that getter; nothing
        /// else in this class needs to change.
        /// </summary>
        public bool IsEnterpriseDataExchangeOn
        {
            get { return true; }
        }

        /// <summary>
        /// This is the only property here that returns false, so any behaviour gated on this flag
        /// stays off for the admin application while every other feature reports as on.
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

        public bool IsDRALADEXIntegrationOn
        {
            get { return true; }
        }

        public bool IsESCOn
        {
            get { return true; }
        }

        public bool IsIRISIntegrationOn
        {
            get { return true; }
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
        /// All the GIS plugin flags in this group return true, so every one of them reports as
        /// enabled at once.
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
        /// The remaining service and core flags also return fixed true values, with no condition.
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
    }
}
