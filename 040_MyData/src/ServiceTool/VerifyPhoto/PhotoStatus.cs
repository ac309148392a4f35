/*
 * Lists a photo's check result; Okay is zero, the enum's default.
 */
namespace MyData.ServiceTool.VerifyPhoto
{
    public enum PhotoStatus
    {
        Okay = 0,
        MissingFromDatabase,
        MissingFromFileSystem
    }
}
