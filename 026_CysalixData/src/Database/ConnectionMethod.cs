/*
 * Lists the supported back-end kinds, stored as unsigned integers from zero.
 */
namespace Cysalix.Data.Database
{
    public enum ConnectionMethod : uint { MsAccess = 0, MsSqlServer = 1, SqlLight = 2, XML = 3 };
}
