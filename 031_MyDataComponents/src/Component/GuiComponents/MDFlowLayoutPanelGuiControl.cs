/*
 * Builds the "flowPanel" container as a MyFlowLayoutPanel whose autosize and direction attributes
 * default to auto-sizing and left-to-right flow. DecorateDefaults makes it fit its content with no
 * scrollbars and a transparent background.
 */
using System.Windows.Forms;
using MyData.Components.Component.ViewParser;
using MyData.Controls;

namespace MyData.Components.Component.GuiComponents
{ 
	public class MDFlowLayoutPanelGuiControl:GuiContainerControl<MyFlowLayoutPanel>
	{
	    public MDFlowLayoutPanelGuiControl()
	    {
            Attributes.Add(new ControlAttribute<MyFlowLayoutPanel, bool>("autosize", SetAutoSize, true, DefaultValueParser<bool>.ParseValue));
            Attributes.Add(new ControlAttribute<MyFlowLayoutPanel, FlowDirection>("direction", SetDirection, FlowDirection.LeftToRight, DefaultValueParser<FlowDirection>.ParseValue));
	    }

	    private static void SetAutoSize(MyFlowLayoutPanel control, bool autoSize)
	    {
	        control.AutoSize = autoSize;
	    }

	    private static void SetDirection(MyFlowLayoutPanel control, FlowDirection direction)
	    {
	        control.FlowDirection = direction;
	    }

	    protected override void DecorateDefaults(IGuiComponent component, MyFlowLayoutPanel control)
	    {
	        control.AutoSize = true;
            // GrowAndShrink lets the panel shrink to its children as well as grow, so an empty
            // panel takes little room.
            control.AutoSizeMode = AutoSizeMode.GrowAndShrink;
	        control.AutoScroll = false;
	        control.BackColor = System.Drawing.Color.Transparent;
	    }

	    public override string ComponentTag
	    {
	        get { return "flowPanel"; }
	    }
    }
}
