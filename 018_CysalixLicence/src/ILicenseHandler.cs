/*
 * Contract for a versioned handler that verifies or re-signs a license container.
 */
namespace Cysalix.Licence
{
    public interface ILicenseHandler
    {
        int Version { get; }
        bool Verify(LicenseContainer c);
        void UpdateSignature(LicenseContainer c);
    }
}
