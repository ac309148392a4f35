using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Cysalix.DataExchange.Core.Util;

namespace Cysalix.DataExchange.Core
{
    public abstract class DomainDisplayHelperBase : IDomainDisplayHelper
    {
        #region Descendent classes
        /// <summary>
        /// Map each type to a type that will be used to display its value...
        /// </summary>
        protected abstract void DefineDisplayObjectGetters();
        /// <summary>
        /// Map each type to a given display type...
        /// </summary>
        protected abstract void DefineDisplayType();
        /// <summary>
        /// Map each type to a description...
        /// </summary>
        protected abstract void DefineTypeDescriptions();
        /// <summary>
        /// Map each type's property to a display descriptor...
        /// </summary>
        protected abstract void DefineDisplayDescriptors(); 
        #endregion Descendent classes
        
        #region readonly instance variables
        /// <summary>
        /// Holds the mapping between each type to a type that will be used to display its value...
        /// </summary>
        protected readonly Dictionary<Type, Type> displayType = new Dictionary<Type, Type>();
        /// <summary>
        /// Holds the mapping between each types to a collection of display descriptors for their properties...
        /// </summary>
        protected readonly Dictionary<Type, IEnumerable<DisplayDescriptor>> displayDescriptors = 
            new Dictionary<Type, IEnumerable<DisplayDescriptor>>();
        /// <summary>
        /// Holds the mapping between each type to a description...
        /// </summary>
        protected readonly Dictionary<Type, string> typeDescriptions = new Dictionary<Type, string>();
        /// <summary>
        /// Holds the mapping between each type to a delegate that converts the actual object of the type to
        /// a type that is used to display the value of the object.
        /// </summary>
        protected readonly Dictionary<Type, DataToDisplayObjectDelegate> displayObjectGetter =
            new Dictionary<Type, DataToDisplayObjectDelegate>(); 
        /// <summary>
        /// Holds the mapping between each type to the names of its properties that must always be shown.
        /// </summary>
        protected readonly Dictionary<Type, List<string>> mustShowProperties =
            new Dictionary<Type, List<string>>();
        #endregion readonly instance variables

        #region constructors
        /// <summary>
        /// The descriptor is used only for validation and is not stored. The Define methods run
        /// before any derived constructor body.
        /// </summary>
        protected DomainDisplayHelperBase(IDomainDescriptorBase domainDescriptor)
        {
            DefineDisplayType();
            DefineTypeDescriptions();
            DefineDisplayDescriptors();
            DefineDisplayObjectGetters();
            // Optional. The default leaves every type with no must-show properties.
            DefineMustShowProperties();
            validate(domainDescriptor);
        }
        #endregion constructors

        /// <summary>
        /// Display type, description and property descriptors are required for each domain type.
        /// Getters and must-show lists may be absent.
        /// </summary>
        private void validate(IDomainDescriptorBase descriptor)
        {
            foreach (Type type in descriptor.DomainObjects)
            {
                if (!displayType.ContainsKey(type))
                {
                    throw new Exception(string.Format(
                        "Type: '{0}' does not have a display type.", type.Name));
                }

                if (!typeDescriptions.ContainsKey(type))
                {
                    throw new Exception(string.Format(
                        "Type: '{0}' does not have any descriptions.", type.Name));
                }

                if (!displayDescriptors.ContainsKey(type))
                {
                    throw new Exception(string.Format(
                        "Type: '{0}' properties does not have any descriptions.", type.Name));
                }
            }
        }

        protected virtual void DefineMustShowProperties()
        {
        }

        #region instance methods
        public Type GetDisplayType(Type domainObjectType)
        {
            return displayType[domainObjectType];
        }

        public IEnumerable<DisplayDescriptor> GetDisplayDescriptors(Type domainObjectType)
        {
            return displayDescriptors[domainObjectType];
        }

        public string GetObjectDescription(Type domainObjectType)
        {
            return typeDescriptions[domainObjectType];
        }

        public object GetDisplayObject(Type domainObjectType, object domainObject)
        {
            #region Check...
            // The object may be a subtype of the given type.
            if (!domainObjectType.IsAssignableFrom(domainObject.GetType()))
            {
                throw new ArgumentException("Data must be of the given type.", "domainObject");
            } 
            #endregion Check...
            
            // If a delegate is defined use it...
            if (displayObjectGetter.ContainsKey(domainObjectType))
            {
                // The getter is chosen by the declared type, not the object's runtime type.
                return displayObjectGetter[domainObjectType]
                    .Invoke(domainObject);
            }
            // Otherwise return the data as is if it is a type to display...
            else if (GetDisplayType(domainObjectType).IsAssignableFrom(domainObject.GetType()))
            {
                // With no getter, the object must already be its own display type.
                return domainObject;
            }
            else throw new Exception("Data can not converted.");
        }

        public IEnumerable GetDisplayObjects(Type domainObjectType, IEnumerable domainObjects)
        {
            // Built eagerly. One object that cannot be converted aborts the whole list.
            ArrayList list = new ArrayList();
            foreach (object domainObject in domainObjects)
            {
                list.Add(GetDisplayObject(domainObjectType, domainObject));
            }
            return list;
        }

        public bool MustShow(Type domainObjectType, string propertyName)
        {
            // A type with no entry has no mandatory properties.
            if (!mustShowProperties.ContainsKey(domainObjectType)) return false;
            return mustShowProperties[domainObjectType].Contains(propertyName);
        } 
        #endregion instance methods
    }
}
