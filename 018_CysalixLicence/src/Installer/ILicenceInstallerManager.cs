using System;

namespace Cysalix.Licence.Installer
{
    /// <summary>
    /// Manager for offline token updates and online key requests. Its own summaries say the update
    /// and request methods usually end in an Exception rather than a token, and GetRequestUid
    /// throws when no id can be produced, so callers should be ready to catch exceptions from each
    /// of these.
    /// </summary>
    public interface ILicenceInstallerManager
    {
        /// <summary>
        /// 인터넷을 사용할 수 없을 시 업데이트 용 라이센스 토큰을 웹사이트에서 불러와
        /// 정상적인 라이센스를 받을 수 있도록 하는 기능
        /// </summary>
        /// <param name="licenceToken">ISS 에서 복호화된 License 토큰을 넣을 때 사용</param>
        /// <returns>licence token. 대부분의 경우 Exception 을 리턴함</returns>
        string UpdateLicenceToken(string licenceToken);

        /// <summary>
        /// 인터넷을 사용할 수 없을 시 업데이트 용 라이센스 토큰을 웹사이트에서 불러와
        /// 정상적인 라이센스를 받을 수 있도록 하는 기능
        /// </summary>
        /// <param name="fileName">ISS 에서 Downlaod 받은 파일을 넣어 복호화함.</param>
        /// <returns>licence token. 대부분의 경우 Exception 을 리턴함</returns>
        string UpdateLicenceFile(string fileName);

        /// <summary>
        /// 서버로 라이센스 키 업데이트 요청
        /// </summary>
        /// <param name="licenceKey">라이센스 키</param>
        /// <param name="productName">라이센스 제품 이름</param>
        /// <param name="productVersion">라이센스 제품 버전</param>
        /// <returns>라이센스 토큰. 승인 상태 등에 따라 승인하지 않은 경우 exception 이 리턴됨</returns>
        string RequestUpdateLicenceKey(string licenceKey, string productName, string productVersion);

        /// <summary>
        /// Licence installer manager 에 파일 등이 정상적인지 판단함.
        /// </summary>
        bool IsValid();

        /// <summary>
        /// License update 지원 웹사이트 접근 시 사용하는 ID 값
        /// </summary>
        /// <returns>대개의 경우 OID 값. 불가능 할 경우 Exception</returns>
        string GetRequestUid();
    }
}
