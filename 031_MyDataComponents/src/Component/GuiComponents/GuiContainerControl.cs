using System.Windows.Forms;
using MyData.Components.Services;

namespace MyData.Components.Component.GuiComponents
{
    using Control = System.Windows.Forms.Control;

    /// <summary>
    /// Base class of the IGuiControl implementations whose control holds other controls: the
    /// control is built as any other, then the component's children are built and added to it.
    /// A container is not bound to data unless a subclass names a binding property.
    /// </summary>
    public abstract class GuiContainerControl<T> : GuiControl<T>
        where T : Control, new()
    {
        public override string DataBindingProperty
        {
            get { return string.Empty; }
        }

        public override Control BuildComponent(IGuiComponent component, IControlBuilderService builderService, BindingSource bindingSource)
        {
            var control = base.BuildComponent(component, builderService, bindingSource);
            if (component != null)
            {
                BuildChildComponent((T)control, component, builderService, bindingSource);
            }

            return control;
        }

        /// <summary>
        /// Builds each child component with the builder service and adds the controls built.
        /// </summary>
        protected virtual void BuildChildComponent(T parentControl, IGuiComponent component, IControlBuilderService builderService, BindingSource bindingSource)
        {
            foreach (GuiComponent childComponent in component.Components)
            {
                var child = builderService.BuildControl(childComponent, builderService, bindingSource);
                if (child != null)
                {
                    AddChild(parentControl, child);
                }
            }
        }

        protected virtual void AddChild(T parent, Control child)
        {
            parent.Controls.Add(child);
        }
    }
}
