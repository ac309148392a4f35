using DevExpress.XtraEditors;
using MyData.Components.Component.ViewParser;
using MyData.Controls;
using System.Windows.Forms;

namespace MyData.Components.Component.GuiComponents
{
	/// <summary>
	/// UI metadata definition for <see cref="CenteringPanel"/> 
	/// </summary>
    public class CenteringPanelGuiControl : GuiContainerControl<CenteringPanel>
    {
        /// <summary>
        /// Creates a <see cref="CenteringPanelGuiControl"/>.
        /// </summary>
        public CenteringPanelGuiControl()
        {
            // The "autosize" attribute defaults to true, matching DecorateDefaults.
            Attributes.Add(new ControlAttribute<CenteringPanel, bool>("autosize", SetAutoSize, true, DefaultValueParser<bool>.ParseValue));
        }

        private static void SetAutoSize(CenteringPanel control, bool autoSize)
        {
            control.AutoSize = autoSize;
        }

        /// <summary>
        /// Defines the components default behaviour
        /// </summary>
        /// <param name="component">The UI component</param>
        /// <param name="control">The control</param>
        protected override void DecorateDefaults(IGuiComponent component, CenteringPanel control)
        {
            control.AutoSize = true;
            // GrowOnly means the panel expands to fit its content but never shrinks below its
            // designed size.
            control.AutoSizeMode = AutoSizeMode.GrowOnly;
            control.AutoScroll = false;
            control.BackColor = System.Drawing.Color.Transparent;
        }

        /// <summary>
        /// The name of the component tag
        /// </summary>
        public override string ComponentTag
        {
            get { return "centeringPanel"; }
        }

        /// <summary>
        /// The binding property for the control
        /// </summary>
        public override string DataBindingProperty
        {
            // An empty binding property means the panel is never data-bound.
            get { return string.Empty; }
        }
    }
}
