/*
 * Holds IGuiControl builders, which are registered, removed and looked up by tag, and builds or
 * decorates Windows Forms controls for GUI components bound to a BindingSource.
 */
using System.Windows.Forms;
using MyData.Components.Component;
using MyData.Components.Component.GuiComponents;

namespace MyData.Components.Services
{
    using Control = System.Windows.Forms.Control;

    public interface IControlBuilderService
    {
        void Register(IGuiControl builder);

        void Remove(IGuiControl builder);

        IGuiControl Get(string tag);

        Control BuildControl(IGuiComponent component, IControlBuilderService builderService, BindingSource bindingSource);

        Control DecorateControl(IGuiComponent component, Control control, BindingSource bindingSource);
    }
}
