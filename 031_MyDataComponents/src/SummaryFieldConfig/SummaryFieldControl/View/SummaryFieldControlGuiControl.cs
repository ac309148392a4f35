/*
 * A GUI control builder that does not give the summary control a presenter directly. Decorate
 * hands the control a factory instead, closed over the component's metadata and this builder's
 * services. Each service the constructor did not receive is resolved only when the factory runs.
 * Until then, nothing needs to be registered.
 */
using System.Windows.Forms;
using Cysalix.Data.Database;
using MyData.Components.Component;
using MyData.Components.Component.GuiComponents;
using MyData.Components.Services;
using MyData.Util;

namespace MyData.Components.SummaryFieldConfig.SummaryFieldControl.View
{
    /// <summary>
    /// Builds the "summaryFieldControl" tag: the summary fields of the form's category over its
    /// record. Built without services, it takes the navigation and message services registered
    /// with AppToolKit and the current database service when the control is first shown.
    /// </summary>
    public class SummaryFieldControlGuiControl : GuiControl<SummaryFieldControlUserControl>
    {
        private readonly IAssetNavigationService navigationService;
        private readonly IDatabaseService databaseService;
        private readonly IMessageService messageService;

        public SummaryFieldControlGuiControl()
        {
        }

        public SummaryFieldControlGuiControl(IAssetNavigationService navigationService, IDatabaseService databaseService, IMessageService messageService)
        {
            this.navigationService = navigationService;
            this.databaseService = databaseService;
            this.messageService = messageService;
        }

        public override string ComponentTag
        {
            get { return "summaryFieldControl"; }
        }

        public override string DataBindingProperty
        {
            // No binding property is given; the control's data comes through the presenter built
            // from the metadata.
            get { return string.Empty; }
        }

        public override void Decorate(IGuiComponent component, System.Windows.Forms.Control control, BindingSource bindingSource)
        {
            // Base decoration always runs; a control of another type gets nothing more.
            base.Decorate(component, control, bindingSource);
            var summary = control as SummaryFieldControlUserControl;
            if (summary == null)
                return;
            // Captured now so that the factory, which runs later, uses this component's metadata.
            IMetadata metadata = component.Metadata;
            summary.PresenterFactory = () =>
            {
                var toolKit = AppToolKit.GetInstance();
                var navigation = navigationService ?? toolKit.GetComponent("MyData.Components.Services.AssetNavigationService") as IAssetNavigationService;
                // Returning null leaves the control without a presenter, so both of its buttons
                // stay disabled.
                if (navigation == null || metadata == null)
                    return null;
                // A missing database service falls back to DatabaseService.TEMPHACK. A missing
                // message service is looked up as "Message Service" and is null if not registered
                // there.
                return new SummaryFieldControlPresenter(metadata, navigation, databaseService ?? DatabaseService.TEMPHACK,
                    messageService ?? toolKit.GetComponent("Message Service") as IMessageService);
            };
        }

        protected override void DecorateDefaults(IGuiComponent component, SummaryFieldControlUserControl control)
        {
            // Fills its container, whatever the component says about layout.
            control.Dock = DockStyle.Fill;
        }
    }
}
