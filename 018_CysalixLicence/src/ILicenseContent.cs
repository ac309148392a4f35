/*
 * Payload contract: a type key, round-tripping through a string, and creating fresh empty
 * instances.
 */
namespace Cysalix.Licence
{
    public interface ILicenseContent
    {
        string Identifier { get; }
        string WriteToString();
        void ReadFromString(string encodedString);
        ILicenseContent NewInstance();
    }
}
