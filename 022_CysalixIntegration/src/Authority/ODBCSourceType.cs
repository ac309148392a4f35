namespace Cysalix.Integration.Authority
{
    /// <summary>
    /// The kind of finance-ledger source the integration reads: an Informix DSN over ODBC or SQL
    /// Server. None is what an unset configuration holds.
    /// </summary>
    public enum ODBCSourceType
    {
        None,
        Informix,
        SQLServer
    }
}
