/*
 * Factory contract that creates a category service for a given database service.
 */
using Cysalix.Data.Database;

namespace MyData.Components.Services
{
    public interface ICategoryConfigurationFactory
    {
        ICategoryService Create(IDatabaseService databaseService);
    }
}
