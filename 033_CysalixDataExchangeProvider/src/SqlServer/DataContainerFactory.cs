/*
 * Builds a core DataContainer over a DataSet with table creation allowed and the domain name
 * "SqlServer".
 */
using System.Data;
using Cysalix.DataExchange.Core;

namespace Cysalix.DataExchange.Provider.SqlServer
{
    class DataContainerFactory
    {
        #region public methods

        public DataContainer Create(DataSet ds)
        {
            return new DataContainer(ds, true, "SqlServer");
        }

        #endregion
    }
}
