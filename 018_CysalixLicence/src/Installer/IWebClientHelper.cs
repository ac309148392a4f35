using System.Net;

namespace Cysalix.Licence.Installer
{
    /// <summary>
    /// Web helper: DownloadFile takes the WebClient as a parameter, so clients built by
    /// CreateClient are owned and disposed by the caller.
    /// </summary>
    public interface IWebClientHelper
    {
        /// <summary>
        /// Web 접근을 위한 net client
        /// </summary>
        WebClient CreateClient();

        /// <summary>
        /// 파일 다운로드
        /// </summary>
        void DownloadFile(WebClient client, string from, string to);

        /// <summary>
        /// 활성화 URI 얻기
        /// </summary>
        string GetActivationURI(string filePath, bool isLocalhost = false);
    }
}
