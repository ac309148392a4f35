using Cysalix.Data.Database;

namespace MyData.Components.Services
{
    /// <summary>
    /// Asset category configuration factory -- creates the category service for a database service
    /// </summary>
    public class CategoryConfigurationFactory : ICategoryConfigurationFactory
    {
        /// <summary>
        /// Virtual, so a subclass can supply a different category service. Each call returns a new
        /// instance.
        /// </summary>
        public virtual ICategoryService Create(IDatabaseService databaseService)
        {
            return new CategoryService(databaseService);
        }
    }
}
