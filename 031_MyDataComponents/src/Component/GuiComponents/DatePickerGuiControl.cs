using Cysalix.Controls.DateEdit;
using System.Windows.Forms;
using MyData.Components.Component.ViewParser;
using System.Drawing;

namespace MyData.Components.Component.GuiComponents
{
	/// <summary>
	/// UI metadata for a date box wrapper
	/// </summary>
    public class DatePickerGuiControl : GuiControl<DateEdit>
    {
        /// <summary>
        /// Creates a <see cref="DatePickerGuiControl"/>
        /// </summary>
        public DatePickerGuiControl()
        {
            // The "format" attribute defaults to the "d" mask, and EditDateTimeMaskParser parses it.
            Attributes.Add(new ControlAttribute<DateEdit, string>("format", SetFormat, "d", EditDateTimeMaskParser.ParseValue));
            Attributes.Add(new ControlAttribute<DateEdit, bool>("readOnly", SetReadOnly, false, DefaultValueParser<bool>.ParseValue));
        }

        private static void SetReadOnly(DateEdit control, bool readOnly)
        {
            control.Properties.ReadOnly = readOnly;
        }

        private static void SetFormat(DateEdit control, string format)
        {
            control.Properties.Mask.EditMask = format;
        }

        /// <summary>
        /// Defines the components default behaviour
        /// </summary>
        /// <param name="component">The UI component</param>
        /// <param name="control">The control</param>
        protected override void DecorateDefaults(IGuiComponent component, DateEdit control)
        {
            // This is a fixed default size of 85 by 20 pixels, anchored left only, so the control
            // does not stretch with its container.
            control.Size = new Size(85, 20);
            control.Anchor = AnchorStyles.Left;
        }

        /// <summary>
        /// The component tag name for this component
        /// </summary>
        public override string ComponentTag
        {
            get { return "datePicker"; }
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
