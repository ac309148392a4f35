/*
 * Wraps a DataSet in a DataContainer tagged with the domain name "Oracle".
 */
using System.Data;
using Cysalix.DataExchange.Core;

namespace Cysalix.DataExchange.Provider.Oracle
{
    internal class DataContainerFactory
    {
        public DataContainer Create(DataSet ds)
        {
            return new DataContainer(ds, true, "Oracle");
        }
    }
}
