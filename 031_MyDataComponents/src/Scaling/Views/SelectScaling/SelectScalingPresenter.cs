/*
 * Sits between the scaling selection view and the data metadata: the view supplies the metadata,
 * on load the presenter asks the view to list its scaling calculators, and edit requests are
 * passed back to the view.
 */
using MyData.Components.XmlCalculations.Calculators;
using MyData.Metadata;

namespace MyData.Components.Scaling.Views.SelectScaling
{
    public class SelectScalingPresenter
    {
        private readonly ISelectScalingView view;
        private IDataMetadata dataMetadata;
    
        public SelectScalingPresenter(ISelectScalingView view)
        {
            this.view = view;
        }

        public IDataMetadata DataMetadata
        {
            get
            {
                return dataMetadata;
            }
            set
            {
                dataMetadata = value;
            }
        }

        /// <summary>
        /// Does nothing until DataMetadata has been set, so the view can load before it has
        /// metadata.
        /// </summary>
        public virtual void OnViewReady()
        {
            if (dataMetadata == null)
                return;
            Refresh();
        }

        public void Refresh()
        {
            view.SetXmlScalings(dataMetadata);
        }

        public void Edit(ScalingCalculator calculator)
        {
            view.ShowEditScalingForm(calculator);
        }
    }
}
