using System;

namespace Cysalix.DataExchange.Core
{
    /// <summary>
    /// Wraps the transformation of a set of mapping details into target rows.
    /// </summary>
    public interface ITransformationDetails
    {
        MappingDetails MappingDetails { get; }

        /// <summary>
        /// Trigger before transforming.
        /// </summary>
        event EventHandler PreTransforming;

        /// <summary>
        /// Trigger after transforming.
        /// </summary>
        event EventHandler PostTransforming;

        /// <summary>
        /// Becomes true once Transform has run.
        /// </summary>
        bool HasTransformed { get; }

        void Transform();
        
    }
}
