/*
 * Builds the fleet aggregate info container control from a GUI component definition and hands it
 * the navigation and database services given at construction. BuildComponent returns null when no
 * component is passed. Otherwise it creates the control, sets the navigation service before
 * calling Initialize with the database service, and then applies the component's decoration with
 * the binding source.
 */
using System.Windows.Forms;
using Cysalix.Data.Database;
using MyData.Components.Component.GuiComponents;
using MyData.Components.Services;
using MyData.FleetAndPlantManagement.Views;

namespace MyData.FleetAndPlantManagement.GuiComponents
{
    public class FleetAggregateInfoContainerGuiControl : GuiControl<FleetAggregateInfoContainerUserControl>
    {
        private readonly IDatabaseService _databaseService;
        private IAssetNavigationService _navigationService;

        /// <summary>
        /// This constructor leaves both services null, so controls it builds get a null navigation
        /// service and Initialize receives null.
        /// </summary>
        public FleetAggregateInfoContainerGuiControl()
        {}

        public FleetAggregateInfoContainerGuiControl(IAssetNavigationService navigationService, IDatabaseService databaseService)
        {
            _navigationService = navigationService;
            _databaseService = databaseService;
        }

        public override string DataBindingProperty
        {
            get { return string.Empty; }
        }

        public override string ComponentTag
        {
            get { return "assetParentFormFleetUserControl"; }
        }

        public override Control BuildComponent(IGuiComponent component, IControlBuilderService builderService, BindingSource bindingSource)
        {
            FleetAggregateInfoContainerUserControl control = null;
            if (component != null)
            {
                control = new FleetAggregateInfoContainerUserControl();
                control.NavigationService = _navigationService;
                control.Initialize(_databaseService);
                Decorate(component, control, bindingSource);
            }

            return control;
        }
    }
}
