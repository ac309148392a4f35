using System.Collections.Generic;
using System.Windows.Forms;
using MyData.Components.Combinations.Data;

namespace MyData.Components.Combinations.Views.SelectMDCombination
{
    /// <summary>
    /// View contract for picking and editing combination mappings against the current data
    /// metadata.
    /// </summary>
    interface ISelectXmlCombinationView
    {
        /// <summary>
        /// Gets the default parent form.
        /// </summary>
        Form ParentForm { get; }

        /// <summary>
        /// Gets or sets the DataMetadata.  
        /// </summary>
        MyData.Metadata.IDataMetadata DataMetadata { get; set;}

        /// <summary>
        /// Sets a collection of <see cref="ICombinationMapper"/> to the view.  
        /// </summary>
        void SetCombinationMappers(IEnumerable<ICombinationMapper> combinationMappers);

        /// <summary>
        /// Shows edit CombinationMapping form to the user.  
        /// </summary>
        /// <param name="mapper">The <see cref="ICombinationMapper"/> to be edited.</param>
        void ShowEditCombinationMappingForm( ICombinationMapper mapper);

        /// <summary>
        /// Enables or Disables UI control that allow the export of Data to another category.
        /// <para>
        /// Application that do not have permission to perform DataExchange 
        /// must call this method with the value false. 
        /// </para>
        /// </summary>
        /// <param name="enabled">true to enable the UI control to allow export of asset data to another category.</param>
        void SetAllowDataExchange(bool enabled);
    }
}
