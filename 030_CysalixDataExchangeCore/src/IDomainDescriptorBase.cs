using System;
using System.Collections.Generic;

namespace Cysalix.DataExchange.Core
{
    /// <summary>
    /// Describes how domain object types relate to tables and fields.
    /// </summary>
    public interface IDomainDescriptorBase
    {
        /// <summary>
        /// Return all domain object types the domain descriptor describes.
        /// </summary>
        IEnumerable<Type> DomainObjects { get; }

        /// <summary>
        /// Get the mapping from domain object type to it's target table.
        /// </summary>
        /// <param name="domainObjectType"></param>
        /// <returns></returns>
        string GetObjectTableMapping(Type domainObjectType);

        /// <summary>
        /// Get the property setters of the domain object type by field name.
        /// </summary>
        /// <param name="domainObjectType"></param>
        /// <returns></returns>
        IEnumerable<KeyValuePair<string, PropertySetter>> GetDomainPropertyMapping(Type domainObjectType);

    }
}
