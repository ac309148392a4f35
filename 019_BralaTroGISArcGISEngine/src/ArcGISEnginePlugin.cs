/*
 * This plugin checks out an ArcGIS license at startup and releases it on shutdown.
 * CheckDependencies queries whether Engine and ArcView are available, initializes one of them, and
 * reports success. UnInitialize later releases COM references and shuts down the same
 * aoInitializeLicense object.
 */
using System;
using ESRI.ArcGIS.ADF.COMSupport;
using ESRI.ArcGIS.esriSystem;
using log4net;

namespace MyData.GIS.ArcGISEngine
{
    public class ArcGISEnginePlugin : GISBasePlugin<ArcGISEngineProvider, ArcGISProductInstance, ConfigurationMainView>
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof (ArcGISEnginePlugin));
        private readonly IAoInitialize aoInitializeLicense = new AoInitializeClass();

        public override bool CheckDependencies()
        {
            // This stays unavailable when neither product is available, so the method then returns
            // false.
            var returnVal = esriLicenseStatus.esriLicenseUnavailable;
            var arcviewStatus = aoInitializeLicense.IsProductCodeAvailable(esriLicenseProductCode.esriLicenseProductCodeArcView);
            var arcEngStatus = aoInitializeLicense.IsProductCodeAvailable(esriLicenseProductCode.esriLicenseProductCodeEngine);

            logger.Info("ArcView License Status: " + arcviewStatus);
            logger.Info("ArcEngine License Status: " + arcEngStatus);

            // Engine is preferred, and ArcView is tried only when Engine is not available; for
            // example, with both available, Engine is checked out.
            if (arcEngStatus == esriLicenseStatus.esriLicenseAvailable)
            {
                returnVal = aoInitializeLicense.Initialize(esriLicenseProductCode.esriLicenseProductCodeEngine);
                logger.Info("ArcEngine Product Status: " + returnVal);
            }
            else if (arcviewStatus == esriLicenseStatus.esriLicenseAvailable)
            {
                returnVal = aoInitializeLicense.Initialize(esriLicenseProductCode.esriLicenseProductCodeArcView);
                logger.Info("ArcView Product Status: " + returnVal);
            }

            // AlreadyInitialized also counts as success, so a repeated call after a successful
            // checkout still returns true.
            if (returnVal == esriLicenseStatus.esriLicenseCheckedOut || returnVal == esriLicenseStatus.esriLicenseAlreadyInitialized)
            {
                return true;
            }

            return false;
        }

        public override void UnInitialize()
        {
            try
            {
                logger.Info("Esri ArcGIS Engine. Release all COM references on shutdown.");
                // COM references are released before the license itself is shut down, and any
                // exception from either step is only logged.
                AOUninitialize.Shutdown();
                aoInitializeLicense.Shutdown();
            }
            catch (Exception)
            {
                logger.Info("Error Shutting down license.");
            }
        }

        public override string ProductName => 
            "ESRI ArcGIS Engine";
    }
}
