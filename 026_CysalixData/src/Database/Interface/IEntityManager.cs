using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data.Filtering;

namespace Cysalix.Data.Database.Interface
{
    /// <summary>
    /// Maps interfaces to concrete entity types and loads objects through the factory it holds.
    /// </summary>
    public interface IEntityManager<FactoryInterface>
        where FactoryInterface : IEntityFactory
    {
        FactoryInterface EntityFactory { get; }


        /// <summary>
        /// Register a mapping before any lookup by that interface.
        /// </summary>
        void RegisterConcreteTypes(Type interfaceType, Type concreteType);
        /// <summary>
        /// The compile-time form. Concrete must implement Interface.
        /// </summary>
        void RegisterConcreteTypes<Interface, Concrete>()
            where Interface : class
            where Concrete : class, Interface;
        /// <summary>
        /// When the persistence entity object is loaded from the database/datafile, 
        /// this method will check if the object can be cast as a type of Interface.  
        /// If so, then the instantiated object type is mapped to that interface.
        /// </summary>
        /// <param name="persistenceManager">object</param>
        /// <param name="interfaceType">Type</param>
        /// <param name="id">object</param>
        /// <returns>object</returns>
        object GetObjectByID(object persistenceManager, Type interfaceType, object id);

        /// <summary>
        /// When the persistence entity object is loaded from the database/datafile, 
        /// this method will check if the object can be cast as a type of Interface.  
        /// If so, then the instantiated object type is mapped to that interface.
        /// </summary>
        /// <typeparam name="Interface">Type</typeparam>
        /// <param name="persistenceManager">object</param>
        /// <param name="id">object</param>
        /// <returns>Type</returns>
        Interface GetObjectByID<Interface>(object persistenceManager, object id);

        /// <summary>
        /// When the persistence entity object is loaded from the database/datafile, 
        /// this method will check if the object can be cast as a type of Interface.  
        /// If so, then the instantiated object type is mapped to that interface.
        /// </summary>
        /// <param name="persistenceManager">object</param>
        /// <param name="interfaceType">Type</param>
        /// <returns>object</returns>
        System.Collections.IEnumerable GetObjects(object persistenceManager, Type interfaceType);

        /// <summary>
        /// When the persistence entity object is loaded from the database/datafile, 
        /// this method will check if the object can be cast as a type of Interface.  
        /// If so, then the instantiated object type is mapped to that interface.
        /// </summary>
        /// <typeparam name="Interface">The interface type</typeparam>
        /// <param name="persistenceManager">object</param>
        /// <returns>IEnumerable of Interface type</returns>
        IEnumerable<Interface> GetObjects<Interface>(object persistenceManager);

        /// <summary>
        /// When the persistence entity object is loaded from the database/datafile, 
        /// this method will check if the object can be cast as a type of Interface.  
        /// If so, then the instantiated object type is mapped to that interface.
        /// </summary>
        /// <param name="persistenceManager">object</param>
        /// <param name="interfaceType">Type</param>
        /// <param name="criteriaOperator">CriteriaOperator</param>
        /// <returns>object</returns>
        System.Collections.IEnumerable GetObjects(object persistenceManager, Type interfaceType, CriteriaOperator criteriaOperator);

        /// <summary>
        /// When the persistence entity object is loaded from the database/datafile, 
        /// this method will check if the object can be cast as a type of Interface.  
        /// If so, then the instantiated object type is mapped to that interface.
        /// </summary>
        IEnumerable<Interface> GetObjects<Interface>(object persistenceManager, CriteriaOperator criteriaOperator);
    }
}
