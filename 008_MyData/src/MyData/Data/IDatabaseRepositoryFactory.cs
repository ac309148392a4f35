/*
 * Builds a repository for the table described by the given metadata, using the given database
 * service.
 */
using Cysalix.Data.Database;
using MyData.Data.ConcurrencyResolver;
using MyData.Metadata;
using MyData.Util;
using log4net;

namespace MyData.Data
{
    public interface IDatabaseRepositoryFactory
    {
        IDatabaseRepository Create(IDataMetadata dataMetadata, IDatabaseService objectFactory);                                        
    }
}
