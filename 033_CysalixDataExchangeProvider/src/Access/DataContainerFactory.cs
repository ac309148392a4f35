/*
 * Wraps a DataSet in a DataContainer tagged with the domain name "Access".
 */
using System.Data;
using Cysalix.DataExchange.Core;

namespace Cysalix.DataExchange.Provider.Access
{
	internal class DataContainerFactory
	{
		public DataContainer Create(DataSet ds)
		{
			return new DataContainer(ds, true, "Access");
		}
	}
}
