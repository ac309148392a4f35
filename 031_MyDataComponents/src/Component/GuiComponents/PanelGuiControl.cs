/*
 * Builds the "panel" container on an XtraScrollableControl. It registers one "autosize" attribute,
 * which defaults to true and is parsed as a bool, and gives every panel scrolling, a transparent
 * background and no anchored edges.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MyData.Components.Component.ViewParser;

namespace MyData.Components.Component.GuiComponents
{
    public class PanelGuiControl : GuiContainerControl<XtraScrollableControl>
    {
        public PanelGuiControl()
        {
            // Each registration pairs an attribute name with its setter, its default value and the
            // parser that turns the raw string into a bool.
            Attributes.Add(
                new ControlAttribute<XtraScrollableControl, bool>(
                    "autosize",
                    SetAutoSize,
                    true,
                    DefaultValueParser<bool>.ParseValue));


        }

        private static void SetAutoSize(XtraScrollableControl control, bool autoSize)
        {
            control.AutoSize = autoSize;
        }

        /// <summary>
        /// These settings are applied to every panel whatever its attributes say, so the contents
        /// can scroll and the parent's background shows through.
        /// </summary>
        protected override void DecorateDefaults(IGuiComponent component, XtraScrollableControl control)
        {
            control.AutoScroll = true;
            control.BackColor = Color.Transparent;
            control.Anchor = AnchorStyles.None;
        }

        public override string ComponentTag
        {
            get { return "panel"; }
        }
    }
}
