/*
 * Holds a domain's object types, the data container table each type maps to, and, for each type, a
 * list of column-name-to-PropertySetter pairs. The constructor stores the container and then has
 * the derived class fill the three collections in a fixed order: types, then table names, then
 * property mappings. It then checks that every listed type has both a table and a property
 * mapping, and throws otherwise. Lookups by type read the filled dictionaries directly.
 */
using System;
using System.Collections.Generic;

namespace Cysalix.DataExchange.Core
{
    public abstract class DomainDescriptorBase : IDomainDescriptorBase
    {
        #region Descendent classes
        /// <summary>
        /// Defines all enumerable types...
        /// </summary>
        protected abstract void DefineDomainObjects();
        /// <summary>
        /// Defines all types to its respective table name in the data container...
        /// </summary>
        protected abstract void DefineTypeMappings();
        /// <summary>
        /// Defines all types to a collection of properties mapping table columns to
        /// type properties.
        /// </summary>
        protected abstract void DefineDomainMappings(); 
        #endregion Descendent classes

        #region readonly instance variables
        protected readonly IDataContainer dataContainer;
        protected readonly List<Type> domainObjects = new List<Type>();
        /// <summary>
        /// Each key is a table column field name. ImportStrategyBase turns this sequence into a
        /// dictionary, so a repeated key makes that conversion throw.
        /// </summary>
        protected readonly Dictionary<Type, IEnumerable<KeyValuePair<string, PropertySetter>>> domainMappings =
            new Dictionary<Type, IEnumerable<KeyValuePair<string, PropertySetter>>>();
        protected readonly Dictionary<Type, string> typeMappings =
            new Dictionary<Type, string>();
        #endregion readonly instance variables

        #region Constructors
        protected DomainDescriptorBase(IDataContainer dataContainer)
        {
            this.dataContainer = dataContainer;
            DefineDomainObjects();
            DefineTypeMappings();
            DefineDomainMappings();
            // Runs after all three Define methods. A type listed in domainObjects but missing from
            // either mapping stops construction with an exception; mappings for types not in the
            // list are not checked.
            validate();
        }
        #endregion Constructors

        private void validate()
        {
            foreach (Type type in DomainObjects)
            {
                if (!typeMappings.ContainsKey(type))
                {
                    throw new Exception(string.Format(
                        "Type: '{0}' does not have a data container table mapping.", type.Name));
                }

                if (!domainMappings.ContainsKey(type))
                {
                    throw new Exception(string.Format(
                        "Type: '{0}' properties are not mapped.", type.Name));
                }
            }
        }

        #region properties
        /// <summary>
        /// Gets a collection of types (objects) defined in this domain.
        /// </summary>
        public IEnumerable<Type> DomainObjects
        {
            get { return domainObjects; }
        }
        #endregion properties

        #region Methods
        public string GetObjectTableMapping(Type domainObjectType)
        {
            // Throws KeyNotFoundException for a type without a table mapping. validate only
            // guarantees entries for the types in DomainObjects.
            return typeMappings[domainObjectType];
        }

        public IEnumerable<KeyValuePair<string, PropertySetter>> GetDomainPropertyMapping(Type domainObjectType)
        {
            return domainMappings[domainObjectType];
        }
        #endregion Methods
    }
}
