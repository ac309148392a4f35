/*
 * Turns a GUI component description into a read-only work-order list: BuildComponent creates a
 * WorkOrderListViewUserControl, copies the component's filter and description onto it, gives it
 * the two services stored at construction and then passes it to Decorate. DecorateDefaults strips
 * the toolbar, group panel, add, remove, edit and filter controls.
 */
using System.ComponentModel; 
using System.Windows.Forms; 
using MyData.Components.Component.GuiComponents;
using MyData.Components.Services;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using MyData.Components.Component;
using MyData.Util;
using MyData.Controls;
using MyData.Components;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraLayout;
using MyData.MyWork.Controls;


namespace MyData.MyWork.GuiComponents
{
    public class WorkTicketGuiControl : GuiControl<WorkOrderListViewUserControl>
    {
        private IAssetNavigationService _navigationService;
        private IVariableManagerService _variableManagerService;

        /// <summary>
        /// With this constructor both service fields stay null, so every control built by this
        /// instance gets null NavigationService and VariableManagerService.
        /// </summary>
        public WorkTicketGuiControl()
        { }

        public WorkTicketGuiControl(IAssetNavigationService navigationService, IVariableManagerService variableManagerService)
        {
            _navigationService = navigationService;
            _variableManagerService = variableManagerService;
        }

        public override string DataBindingProperty
        {
            get { return string.Empty; }
        }

        protected override void DecorateDefaults(MyData.Components.Component.GuiComponents.IGuiComponent component, MyData.MyWork.Controls.WorkOrderListViewUserControl control)
        {
            // Hides every editing and filtering element, leaving only a plain list of work orders.
            control.TopPanelControlVisible = false;
            control.MainViewGroupPanelVisible = false;
            control.AddNewButtonVisible = LayoutVisibility.Never;
            control.RemoveButtonVisible = LayoutVisibility.Never;
            control.EditButtonVisible = LayoutVisibility.Never;
            control.FilterControlPanelVisible = LayoutVisibility.Never;
            control.ListViewType = WorkOrderListViewType.WorkOrder;

        }

        public override string ComponentTag
        {
            get { return "workTicketControl"; }
        }

        public override System.Windows.Forms.Control BuildComponent(IGuiComponent component, IControlBuilderService builderService, System.Windows.Forms.BindingSource bindingSource)
        {
            WorkOrderListViewUserControl ctrl = null;
            // A null component creates nothing, so the method returns null rather than an empty
            // control.
            if (component != null)
            {
                ctrl = new WorkOrderListViewUserControl();
                ctrl.NavigationService = _navigationService;
                // The component's Filter selects which work orders appear, and its Description
                // becomes the grid caption.
                ctrl.Filter = component.Filter;
                ctrl.GridViewViewCaption = component.Description;
                ctrl.VariableManagerService = _variableManagerService;

                // Decorate runs only after the filter, caption and services are set on the
                // control.
                Decorate(component, ctrl, bindingSource);
            }

            return ctrl;
        }


    }
}
