namespace Cysalix.Licence
{
    /// <summary>
    /// Loader contract: each DbConnection parameter is optional and defaults to null, so callers
    /// may omit it. The shown signatures do not settle whether a null connection means reading from
    /// the licence file; existing summaries say licences and tokens may live in a file or a
    /// database.
    /// </summary>
    public interface ILicenseLoader
    {
        /// <summary>
        /// licence container 기반 handler 생성
        /// </summary>
        ILicenseHandler GetHandler(LicenseContainer container);

        /// <summary>
        /// license 검증 실시
        /// </summary>
        /// <returns>true : 성공, false : 실패(expired)</returns>
        bool Verify(LicenseContainer container);

        /// <summary>
        /// 해당 license를 읽어드림
        /// </summary>
        void LoadContent(LicenseContainer container, ILicenseContent content);

        /// <summary>
        /// license 파일을 읽음
        /// </summary>
        ILicenseContent ReadContent(LicenseContainer container);

        /// <summary>
        /// license을 읽음
        /// </summary>
        LicenseContainer LoadLicense(System.Data.Common.DbConnection dbConnection = null);

        /// <summary>
        /// license 검사를 생략하는지 여부
        /// </summary>
        bool IsLicenseSkip();

        /// <summary>
        /// license 적용되었는지 여부
        /// </summary>
        bool IsUseLicense(System.Data.Common.DbConnection dbConnection = null);

        /// <summary>
        /// license token 얻기
        /// </summary>
        string GetLicenseToken(System.Data.Common.DbConnection dbConnection = null);

        /// <summary>
        /// license token 이 internal 인지
        /// </summary>
        bool IsInternalToken(string licenseToken, System.Data.Common.DbConnection dbConnection = null);

        /// <summary>
        /// license token 이 external 인지
        /// </summary>
        bool IsExternalToken(string licenseToken, System.Data.Common.DbConnection dbConnection = null);

        /// <summary>
        /// 암호화 비암호화 ID 얻기
        /// </summary>
        string GetUid(System.Data.Common.DbConnection dbConnection = null);
    }
}
