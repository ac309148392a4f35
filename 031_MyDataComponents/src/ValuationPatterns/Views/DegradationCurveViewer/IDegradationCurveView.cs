using System.Collections.Generic;
using MyData.Components.ValuationPatterns.Data.Interfaces;

namespace MyData.Components.ValuationPatterns.Views.DegradationCurveViewer
{
    /// <summary>
    /// Represents a valuations pattern degradation line graph containing spi vs. residual value.
    /// </summary>
    internal interface IDegradationCurveView
    {
        /// <summary>
        /// Refreshes the degradation graphs with the latest calculated points.
        /// </summary>
        /// <param name="points">Collection of degradation points to be displayed inside the graph.</param>
        void RefreshDegradationGraphs(IEnumerable<DegradationPoint> points);
    }
}
