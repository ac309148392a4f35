/*
 * Factory contracts that create raw energy activity data entities. One takes the persistence
 * manager as an untyped object. The generic one types it to a disposable persistence manager
 * class.
 */
#region

using Cysalix.Common.Sustainability;
using Cysalix.Data.Database.Interface;

#endregion

namespace MyData.SustainabilityModule.Entity.Interface
{
    /// <summary>
    /// Entity factory to initialize entity class and pass any toolsets 
    /// such as PersistenceManager
    /// </summary>
    public interface ISustainabilityEntityFactory : IEntityFactory
    {
        #region IEntityFactory Members

        IEnergyActivityDataRaw CreateEnergyActivityRawData(object persistenceManager);

        #endregion
    }

    /// <summary>
    /// The constraint requires the persistence manager to be a reference type that implements
    /// IDisposable.
    /// </summary>
    public interface ISustainabilityEntityFactory<PersistenceManager> : IEntityFactory<PersistenceManager>
        where PersistenceManager : class, System.IDisposable
    {
        #region IEntityFactory<PersistenceManager,DbObject> Members

        IEnergyActivityDataRaw CreateEnergyActivityRawData(PersistenceManager persistenceManager);

        #endregion
    }
}
