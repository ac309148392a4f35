/*
 * Maps the "injectionContainer" tag onto an InjectionPanelContainer built by the
 * GuiContainerControl base. The constructor registers an "autosize" boolean attribute: its text is
 * parsed by DefaultValueParser and written through SetAutoSize. DecorateDefaults stores the
 * component's RefName in Tag and makes the panel transparent, auto-sized, unanchored and
 * non-scrolling. An empty DataBindingProperty means the control names no bound property.
 */
using MyData.Components.Component.ViewParser;
using MyData.Controls;
using System.Drawing;
using System.Windows.Forms;

namespace MyData.Components.Component.GuiComponents
{
    public class InjectionContainerGuiControl : GuiContainerControl<InjectionPanelContainer>
    {
        public InjectionContainerGuiControl()
        {
            Attributes.Add(new ControlAttribute<InjectionPanelContainer, bool>("autosize", SetAutoSize, true, DefaultValueParser<bool>.ParseValue));
        }

        private static void SetAutoSize(InjectionPanelContainer control, bool autoSize)
        {
            control.AutoSize = autoSize;
        }

        protected override void DecorateDefaults(IGuiComponent component, InjectionPanelContainer control)
        {
            control.Tag = component.RefName;
            control.AutoSize = true;
            control.AutoScroll = false;
            control.BackColor = Color.Transparent;
            control.Anchor = AnchorStyles.None;
        }

        public override string ComponentTag
        {
            get { return "injectionContainer"; }
        }

        public override string DataBindingProperty
        {
            get { return string.Empty; }
        }
    }
}
