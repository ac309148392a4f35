/*
 * Decides whether the web service may run. ValidateLicense builds a LicenseLoader, initializes the
 * static LicenseStatus with it, chooses an application descriptor, registers that descriptor in
 * ServiceLocator and caches the outcome in IsLicenseValid. IsLicenseValid stays false until
 * ValidateLicense has run. GetLicenseDetails reuses the loader if ValidateLicense already created
 * one, and otherwise initializes LicenseStatus itself.
 */
using System.Collections.Generic;
using Cysalix.Data.Database;
using MyData.Components.ApplicationCustomization;
using MyData.Components.License;
using MyData.Components.Security;
using MyData.Components.Services;
using myDataWebService.Data;
using myDataWebService.ServiceHost;
using Cysalix.Licence;
using System.Data.Common;


namespace myDataWebService.Services.LicenseService
{
    public class LicenseService : ILicenseService
    {
        private LicenseLoader _licenseLoader;
        private IMyDataPackageDescriptor _applicationDescriptor;
        /// <summary>
        /// Result of the last ValidateLicense call; false before any call.
        /// </summary>
        private bool _isLicenseValid;
		private readonly IDatabaseService _databaseService;
		private readonly IVariableManagerService _variableManagerService;


		public LicenseService(IDatabaseService databaseService, IVariableManagerService variableManagerService)
        {
			_databaseService = databaseService;
			_variableManagerService = variableManagerService;
        }

        public bool IsLicenseValid
        {
            get { return _isLicenseValid; }
        }


		public bool ValidateLicense()
		{
            // A new loader is built on every call, so calling again re-initializes LicenseStatus.
            _licenseLoader = new LicenseLoader(new List<ILicenseHandler> { new DummyLicenseHandler() }, new List<ILicenseContent> { new AssetIndexLicenseContent() }, _databaseService, _variableManagerService);
			LicenseStatus.Initialize(_licenseLoader, (DbConnection)null);
            
			InitWebServiceApplicationDescriptor();

            // An internal or otherwise valid license is not enough on its own; the chosen
            // descriptor must also have the web service turned on.
            _isLicenseValid = (LicenseStatus.IsInternalLicense() || LicenseStatus.IsLicenseValid)
                && _applicationDescriptor.IsWebServiceOn;


			return _isLicenseValid;
		}

   
        /// <summary>
        /// Returns null when LicenseStatus has no license content.
        /// </summary>
        public LicenseContentContract GetLicenseDetails()
        {
            if (_licenseLoader != null)
            {
                return LicenseStatus.LicenseContent != null ? new LicenseContentContract(LicenseStatus.LicenseContent) : null;
            }
            _licenseLoader = new LicenseLoader(new List<ILicenseHandler> { new DummyLicenseHandler() }, new List<ILicenseContent> { new AssetIndexLicenseContent() }, _databaseService, _variableManagerService);
            LicenseStatus.Initialize(_licenseLoader, (DbConnection)null);

            return LicenseStatus.LicenseContent != null ? new LicenseContentContract(LicenseStatus.LicenseContent) : null;
        }

  
        /// <summary>
        /// With a valid underlying license, the only condition in ValidateLicense that can fail is
        /// IsWebServiceOn, so that case gets the feature message. Otherwise the reason held by
        /// LicenseStatus is reported.
        /// </summary>
        public string GetLicenseStatusMessage()
        {
			if (LicenseStatus.IsLicenseValid)
			{
				return string.Format("myData web services feature is not licensed. Please contact Cysalix Pty Ltd.");
			}
			else
			{
				return string.Format("myData software licence is invalid (reason: {0}). Please contact Cysalix Pty Ltd.", LicenseStatus.StatusMessage);	
			}
        }

        /// <summary>
        /// The licensed descriptor, built from the license content, is used only when the license
        /// is valid. On the skip path the license must also be in use and have valid content. Every
        /// other case gets the plain WebServiceApplicationDescriptor.
        /// </summary>
        private void InitWebServiceApplicationDescriptor()
        {
            //does not load the license
            if (_licenseLoader == null)
            {
                _applicationDescriptor = new WebServiceApplicationDescriptor();
            }

            else if (_licenseLoader.IsLicenseSkip())
            {
                // loads the license successfully
                if (_licenseLoader.IsUseLicense((DbConnection)null) && LicenseStatus.IsLicenseValid && LicenseStatus.HasValidLicenseContent)
                {
                    _applicationDescriptor = new LicensedWebServiceApplicationDescriptor(LicenseStatus.LicenseContent);
                }
                // skips loading the license
                else
                {
                    _applicationDescriptor = new WebServiceApplicationDescriptor();
                }
            }

            // loads the license successfully in a normal scenario
            else if (LicenseStatus.IsLicenseValid)
            {
                _applicationDescriptor = new LicensedWebServiceApplicationDescriptor(LicenseStatus.LicenseContent);
            }

            // could not load license (skip or otherwise)
            else
            {
                _applicationDescriptor = new WebServiceApplicationDescriptor();
            }
			// Registered so other code resolving IMyDataPackageDescriptor through ServiceLocator
			// gets the descriptor chosen here.
			ServiceLocator.Register<IMyDataPackageDescriptor>(_applicationDescriptor);
        }
    }
}
