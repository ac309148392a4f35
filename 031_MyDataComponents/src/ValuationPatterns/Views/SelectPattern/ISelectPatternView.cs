using System.Collections.Generic;
using System.Windows.Forms;
using MyData.Components.ValuationPatterns.Data.Interfaces;

namespace MyData.Components.ValuationPatterns.Views.SelectPattern
{
    /// <summary>
    /// Represents a valuation pattern selector that allows users to create, delete, rename, update description
    /// and edit pattern.
    /// </summary>
    public interface ISelectPatternView
    {
        /// <summary>
        /// Gets the parent form.
        /// </summary>
        Form ParentForm { get; }

        /// <summary>
        /// Sets pattern combination item inside the grid.
        /// </summary>
        /// <param name="valuationPatterns">Pattern combinations.</param>
        void SetData(IEnumerable<IValuationPattern> valuationPatterns);

        /// <summary>
        /// Shows pattern editor view
        /// </summary>
        /// <param name="pattern">Pattern.</param>
        /// <returns>Dialog result based on the user input.</returns>
        DialogResult ShowEditPatternForm(IValuationPattern pattern);
    }
}
