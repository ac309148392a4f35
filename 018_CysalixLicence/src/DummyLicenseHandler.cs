/*
 * Current-version handler whose UpdateSignature does nothing instead of throwing; verification is
 * inherited unchanged.
 */
namespace Cysalix.Licence
{
    public class DummyLicenseHandler : BaseLicenseHandler
    {
        public DummyLicenseHandler()
            : base(ConstantsLicense.LICENSE_HANDLER_VERSION)
        {}

        public override void UpdateSignature(LicenseContainer c)
        {
        }
    }
}
