/*
 * Keeps a registry that maps each interface type to one concrete type, and resolves lookups
 * through it before handing them to the entity factory a subclass supplies. Registration must come
 * before any lookup, because asking for an unregistered interface throws
 * ArgumentOutOfRangeException rather than reaching the factory. The generic overloads route
 * through the Type-based ones and cast the results to the interface type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Cysalix.Data.Database.Interface;
using DevExpress.Data.Filtering;

namespace Cysalix.Data.Database.Toolkit
{
    public abstract class EntityManager<FactoryInterface> : IEntityManager<FactoryInterface>
        where FactoryInterface : IEntityFactory
    {
        /// <summary>
        /// Filled only by RegisterConcreteTypes and never emptied, so a mapping cannot be replaced
        /// once it is set.
        /// </summary>
        private readonly Dictionary<Type, Type> interfaceMapping = new Dictionary<Type, Type>();
        
        public abstract FactoryInterface EntityFactory { get; }

        /// <summary>
        /// Checks in order that interfaceType is an interface, that concreteType is not, that
        /// concreteType implements interfaceType, and that interfaceType is not yet mapped. A
        /// second registration of the same interface throws and names the type it already maps to.
        /// </summary>
        public void RegisterConcreteTypes(Type interfaceType, Type concreteType)
        {
            if (!interfaceType.IsInterface)
            {
                throw new ArgumentException("Must be an interface.", "interfaceType");
            }

            // Only interfaces are rejected here, so an abstract class passes this check.
            if (concreteType.IsInterface)
            {
                throw new ArgumentException("Must be a concrete implementation.", "concreteType");
            }

            if (!interfaceType.IsAssignableFrom(concreteType))
            {
                throw new ArgumentException(String.Format("{0} is not assignable from {1}.", interfaceType.Name, concreteType.Name));
            }

            if (interfaceMapping.ContainsKey(interfaceType))
            {
                throw new ArgumentException(String.Format("{0} is already associated with {1}.",
                    interfaceType.Name, interfaceMapping[interfaceType].Name));
            }

            interfaceMapping.Add(interfaceType, concreteType);
        }

        /// <summary>
        /// The constraints prove at compile time that Concrete implements Interface, but Interface
        /// may still be a class, which the interface check then rejects.
        /// </summary>
        public void RegisterConcreteTypes<Interface, Concrete>()
            where Interface : class
            where Concrete : class, Interface
        {
            RegisterConcreteTypes(typeof (Interface), typeof (Concrete));
        }

        public object GetObjectByID(object persistenceManager, System.Type interfaceType, object id)
        {
            if (!interfaceMapping.ContainsKey(interfaceType))
            {
                throw new ArgumentOutOfRangeException("interfaceType", String.Format("{0} is not registered.", interfaceType.Name));
            }
            
            // The factory receives the concrete type, not the interface that was asked for.
            return EntityFactory.GetObjectByID(persistenceManager, interfaceMapping[interfaceType], id);
        }

        public Interface GetObjectByID<Interface>(object persistenceManager, object id)
        {
            // Throws InvalidCastException if the factory returns an object that does not implement
            // Interface.
            return (Interface)GetObjectByID(persistenceManager, typeof(Interface), id);
        }

        public System.Collections.IEnumerable GetObjects(object persistenceManager, System.Type interfaceType)
        {
            if (!interfaceMapping.ContainsKey(interfaceType))
            {
                throw new ArgumentOutOfRangeException("interfaceType", String.Format("{0} is not registered.", interfaceType.Name));
            }

            return EntityFactory.GetObjects(persistenceManager, interfaceMapping[interfaceType]);
        }

        public IEnumerable<Interface> GetObjects<Interface>(object persistenceManager)
        {
            IEnumerable enumerable = GetObjects(persistenceManager, typeof (Interface));
            // Copies the whole result into a list now, so the query is enumerated once here and
            // each item is cast on the way.
            IList<Interface> list = new List<Interface>();

            foreach (object item in enumerable)
            {
                list.Add((Interface)item);
            }

            return list;
        }

        public IEnumerable GetObjects(object persistenceManager, Type interfaceType, CriteriaOperator criteriaOperator)
        {
            if (!interfaceMapping.ContainsKey(interfaceType))
            {
                throw new ArgumentOutOfRangeException("interfaceType", String.Format("{0} is not registered.", interfaceType.Name));
            }

            return EntityFactory.GetObjects(persistenceManager, interfaceMapping[interfaceType], criteriaOperator);
        }

        public IEnumerable<Interface> GetObjects<Interface>(object persistenceManager, CriteriaOperator criteriaOperator)
        {
            IEnumerable enumerable = GetObjects(persistenceManager, typeof(Interface), criteriaOperator);
            IList<Interface> list = new List<Interface>();

            foreach (object item in enumerable)
            {
                list.Add((Interface)item);
            }
            
            return list;
        }
    }
}
