using Cysalix.DataExchange.Core.Util;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Cysalix.DataExchange.Core
{
    /// <summary>
    /// Provides domain model object -> DisplayObject mapping relationship.
    /// </summary>
    public interface IDomainDisplayHelper
    {
        /// <summary>
        /// Get the display type of a domain object type.
        /// </summary>
        /// <param name="domainObjectType"></param>
        /// <returns></returns>
        Type GetDisplayType(Type domainObjectType);

        /// <summary>
        /// Get display property descriptors of type <paramref name="domainObjectType"/>.
        /// </summary>
        /// <param name="domainObjectType"></param>
        /// <returns></returns>
        IEnumerable<DisplayDescriptor> GetDisplayDescriptors(Type domainObjectType);

        /// <summary>
        /// Get the description of the domain object type.
        /// </summary>
        /// <param name="domainObjectType"></param>
        /// <returns></returns>
        string GetObjectDescription(Type domainObjectType);

        /// <summary>
        /// Convert a domain object to display object.
        /// </summary>
        /// <param name="domainObjectType"></param>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        object GetDisplayObject(Type domainObjectType, object domainObject);

        /// <summary>
        /// Convert a set of domain objects to display objects.
        /// </summary>
        /// <param name="domainObjectType"></param>
        /// <param name="domainObjects"></param>
        /// <returns></returns>
        IEnumerable GetDisplayObjects(Type domainObjectType, IEnumerable domainObjects);

        /// <summary>
        /// Return true if the property <paramref name="propertyName"/> should be displayed in the
        /// data grid for the object of type <paramref name="domainObjectType"/>; otherwise false.
        /// </summary>
        /// <param name="domainObjectType"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        bool MustShow(Type domainObjectType, string propertyName);
    }
}
