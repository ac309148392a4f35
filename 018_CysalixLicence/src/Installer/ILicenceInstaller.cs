namespace Cysalix.Licence.Installer
{
    /// <summary>
    /// Installer contract. InstallToken and GetDbConnectionOid take an ILicenseLoader argument, so
    /// installing a token or reading the database oid always depends on a loader supplied by the
    /// caller.
    /// </summary>
    public interface ILicenceInstaller
    {
        /// <summary>
        /// 라이센스를 인스톨 함
        /// 라이센스는 파일로 존재하거나, db에 저장 되어있어야 함
        /// </summary>
        void InstallLicense(LicenseContainer container);

        /// <summary>
        /// token 을 인스톨 함
        /// token 은 파일 또는 db에 저장 되어있어야 함
        /// </summary>
        void InstallToken(string token, ILicenseLoader loader);

        /// <summary>
        /// licence key 를 활성화 함.
        /// token 을 받아오며, license 는 token 으로 받아옴.
        /// </summary>
        void InstallLicenceKey(string licenceKey);

        /// <summary>
        /// DB 의 oid를 반환
        /// 해당 함수는 DB에 연결한다.
        /// </summary>
        string GetDbConnectionOid(ILicenseLoader loader);
    }
}
