/*
 * Base for strategies where the data container is the exchange source. The explicit interface
 * methods check that the mapping's Source is this DataContainer and then forward to protected
 * virtual hooks, which do nothing unless overridden.
 */
using System;
using log4net;

namespace Cysalix.DataExchange.Core
{
    /// <summary>
    /// A base class for export strategy for a data container.
    /// </summary>
    public abstract class ExportStrategyBase : IDataContainerExchangeStrategy
    {
        #region abstract information
        public abstract IDataContainer DataContainer { get; }
        #endregion abstract information

        #region IDataStoreExchangeStrategy Members
        void IDataContainerExchangeStrategy.PreExchange(MappingDetails mappingDetails)
        {
            // Compares reference identity, not equality, so an equal but distinct container is
            // rejected with ArgumentException before any hook runs.
            if(!ReferenceEquals(mappingDetails.Source, DataContainer))
            {
                string msg = string.Format("Mapping details is invalid.");
                throw new ArgumentException(msg, "mappingDetails");
            }
            PreExchange(mappingDetails);
        }

        void IDataContainerExchangeStrategy.PostExchange(MappingDetails mappingDetails)
        {
            if (!ReferenceEquals(mappingDetails.Source, DataContainer))
            {
                string msg = string.Format("Mapping details is invalid.");
                throw new ArgumentException(msg, "mappingDetails");
            }
            PostExchange(mappingDetails);            
        }
        #endregion

        #region custom methods as entry points, descendent may override to add functionality...
        /// <summary>
        /// Both hooks run only after the source check has passed.
        /// </summary>
        protected virtual void PreExchange(MappingDetails mappingDetails)
        {
        }

        protected virtual void PostExchange(MappingDetails mappingDetails)
        {            
        }
        #endregion custom methods as entry points, descendent may override to add functionality...
    }
}
