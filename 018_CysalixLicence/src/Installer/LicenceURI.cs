/*
 * XML-deserialized record naming the online and localhost activation endpoints that
 * WebClientHelper chooses between.
 */
namespace Cysalix.Licence.Installer
{
    public class LicenceURI
    {
        public string OnlineDownloadLink { get; set; }
        public string LocalhostDownloadLink { get; set; }

        public LicenceURI()
        {
        }
    }
}
