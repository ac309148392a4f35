using Cysalix.DataExchange.Core.Util;
using System;
using System.Collections.Generic;

namespace Cysalix.DataExchange.Core
{
    /// <summary>
    /// Preview all the objects to be exported to the datastore of specified type.
    /// </summary>
    public interface IDomainPreviewForm
    {
        bool IsValid { get; }
        /// <summary>
        /// Each object is paired with a flag, and each display descriptor is paired with a flag as
        /// well.
        /// </summary>
        void AddObject(Type objectType, string title, Dictionary<object, bool> objects, IEnumerable<KeyValuePair<DisplayDescriptor, bool>> displayDescriptors);
        void RemoveObject(Type objectType);
    }
}
