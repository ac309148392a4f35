using System;
using System.Collections;
using System.Collections.Generic;

namespace Cysalix.DataExchange.Core
{
    /// <summary>
    /// Import strategy over a data container that reports the new and updated objects for each
    /// domain type.
    /// </summary>
    public interface IImportStrategyBase: IDataContainerExchangeStrategy
    {
        IImportPreviewProvider PreviewProvider { get; set; }

        /// <summary>
        /// Return any domain object type the import strategy handles.
        /// </summary>
        IEnumerable<Type> ObjectTypes { get; }

        IEnumerable GetNewObjects(Type objectType);
        IEnumerable GetUpdatedObjects(Type objectType);
    }
}
