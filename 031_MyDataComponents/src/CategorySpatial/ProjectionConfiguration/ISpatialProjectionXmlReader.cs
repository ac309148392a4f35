using System;
using System.Collections.Generic;

namespace MyData.Components.CategorySpatial.ProjectionConfiguration
{
    /// <summary>
    /// A data reader to read Spatial System Projection data from XML File
    /// </summary>
    public interface ISpatialProjectionXmlReader
    {
        /// <summary>
        /// Get all projection records
        /// </summary>
        IEnumerable<SpatialProjection> GetAllProjection();

        /// <summary>
        /// Get projection record by Unique Projection ID
        /// </summary>
        SpatialProjection GetProjectionByCode(int projectionId);
    }

    /// <summary>
    /// Enum type for all the SMP types
    /// </summary>
    public enum SmpType
    {
        /// <summary>
        /// Kinds of SMP record, listed in a fixed order.
        /// </summary>
        WorkItem,
        Inspection,
        CustomerRequest
    }
}
