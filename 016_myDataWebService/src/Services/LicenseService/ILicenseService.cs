/*
 * Declares license validation, a status message, license details and a read-only IsLicenseValid
 * flag.
 */
using myDataWebService.Data;

namespace myDataWebService.Services.LicenseService
{
    public interface ILicenseService
    {
        bool ValidateLicense();

        string GetLicenseStatusMessage();

        LicenseContentContract GetLicenseDetails();

        bool IsLicenseValid
        {
            get;
        }
    }
}
