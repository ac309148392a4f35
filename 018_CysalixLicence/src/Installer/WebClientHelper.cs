/*
 * Thin wrapper over WebClient used by the installer manager. It creates clients that send the
 * default credentials through the system proxy, downloads files, and reads the activation endpoint
 * from a downloaded LicenceURI XML file.
 */
using System.IO;
using System.Net;
using System.Xml.Serialization;

namespace Cysalix.Licence.Installer
{
    public class WebClientHelper : IWebClientHelper
    {
        public WebClient CreateClient()
        {
            var client = new WebClient();
            client.UseDefaultCredentials = true;
            client.Proxy = System.Net.WebRequest.GetSystemWebProxy();
            return client;
        }

        public void DownloadFile(WebClient client, string from, string to)
        {
            client.DownloadFile(from, to);
        }

        public string GetActivationURI(string filePath, bool isLocalhost = false)
        {
            XmlSerializer ser = new XmlSerializer(typeof(LicenceURI));

            using (TextReader textReader = new StreamReader(filePath))
            {
                LicenceURI uri = (LicenceURI)ser.Deserialize(textReader);

                // The installer manager calls this without the flag, so it always gets the online
                // link.
                if (isLocalhost)
                {
                    return uri.LocalhostDownloadLink;
                }
                else
                {
                    return uri.OnlineDownloadLink;
                }
            }
        }
    }
}
