using System.Collections.Generic;
using MyData.Components.ValuationPatterns.Data.Interfaces;
using MyData.Components.ValuationPatterns.Views.DegradationCurveViewer;

namespace MyData.Components.ValuationPatterns.Views.EditPattern
{
    /// <summary>
    /// Represents a valuation pattern editor that allows user to update the pattern name, description and assign the 
    /// pattern states.
    /// </summary>
    public interface IEditPatternView
    {
        /// <summary>
        /// Gets or sets the data object identity
        /// </summary>
        object DataObjectID { get; set; }

        /// <summary>
        /// Passes pattern item to the pattern editor.
        /// </summary>
        /// <param name="combination">Pattern item.</param>
        void SetDataObject(IValuationPattern combination);

        /// <summary>
        /// Shows degradation graph at the bottom of the editor.
        /// </summary>
        /// <param name="points">Collection of degradation points to be displayed inside the graph.</param>
        void ShowDegradationGraph(IEnumerable<DegradationPoint> points);
    }
}
