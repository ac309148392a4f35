using MyData.Controls.AutoIdTextBox;
using System.Windows.Forms;
using MyData.Components.Component.ViewParser;

namespace MyData.Components.Component.GuiComponents 
{
	/// <summary>
	/// Gui component for an auto id text edit control
	/// </summary>
    public class AutoIdTextEditGuiControl : GuiControl<AutoIdTextBox>
    {
        /// <summary>
        /// Creates a <see cref="AutoIdTextEditGuiControl"/>
        /// </summary>
        public AutoIdTextEditGuiControl()
        {
            // The "readOnly" layout attribute defaults to false when absent.
            Attributes.Add(new ControlAttribute<AutoIdTextBox, bool>("readOnly", SetReadOnly, false, DefaultValueParser<bool>.ParseValue));
        }

        private static void SetReadOnly(AutoIdTextBox control, bool readOnly)
        {
            control.Properties.ReadOnly = readOnly;
        }

        /// <summary>
        /// The component tag name for this component
        /// </summary>
        public override string ComponentTag
        {
            // Layout definitions refer to this control by this tag, so renaming it stops existing
            // layouts from finding the control.
            get { return "autoIdTB"; }
        }

        /// <summary>
        /// The control's data binding property
        /// </summary>
        public override string DataBindingProperty
        {
            get { return "EditValue"; }
        }
    }
}
