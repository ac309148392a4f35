using MyData.Components.XmlCalculations.Calculators;
using MyData.Metadata;

namespace MyData.Components.Scaling.Views.SelectScaling
{
    /// <summary>
    /// Provides an interface to define necessary methods and property of the SelectScaling
    /// view to be used for scaling the xmlField
    /// </summary>
    public interface ISelectScalingView
    {
        /// <summary>
        /// Provides a collection of scaling rule to be displayed on the view.
        /// </summary>
        void SetXmlScalings(IDataMetadata dataMetadata);
        /// <summary>
        /// Opens the edit form for one scaling calculator.
        /// </summary>
        void ShowEditScalingForm(ScalingCalculator calculator);
    }
}
