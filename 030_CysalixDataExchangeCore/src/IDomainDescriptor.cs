using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace Cysalix.DataExchange.Core
{
    /// <summary>
    /// Adds a per-field format rule to the base domain descriptor.
    /// </summary>
    public interface IDomainDescriptor : IDomainDescriptorBase
    {
        /// <summary>
        /// Validate whether the specified data field format match the domain model property
        /// defined as a property setter.
        /// 
        /// If there is any error, put one or more ValidationResult to <paramref name="results"/>
        /// </summary>
        void MetadataRule(IRow row, IColumn column, ValidationResults results);
    }
}
