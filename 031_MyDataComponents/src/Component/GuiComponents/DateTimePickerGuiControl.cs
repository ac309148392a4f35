/*
 * Registers the dateTimePicker tag's attributes and defaults on a date editor whose mask shows
 * both date and time, with the value bound through EditValue.
 */
using System.Drawing;
using System.Windows.Forms;
using Cysalix.Controls.DateEdit;
using MyData.Components.Component.ViewParser;

namespace MyData.Components.Component.GuiComponents
{
    /// <summary>
    /// Builds the "dateTimePicker" tag: a date editor that also shows and takes the time (the
    /// "format" attribute as for datePicker, long by default).
    /// </summary>
    public class DateTimePickerGuiControl : GuiControl<DateEdit>
    {
        public DateTimePickerGuiControl()
        {
            // The format attribute is parsed into an edit mask and defaults to G, the same mask
            // DecorateDefaults sets.
            Attributes.Add(new ControlAttribute<DateEdit, string>("format", SetFormat, "G", EditDateTimeMaskParser.ParseValue));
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

        protected override void DecorateDefaults(IGuiComponent component, DateEdit control)
        {
            control.Properties.Mask.EditMask = "G";
            control.Size = new Size(140, 20);
            control.Anchor = AnchorStyles.Left;
        }

        public override string ComponentTag
        {
            get { return "dateTimePicker"; }
        }

        public override string DataBindingProperty
        {
            // Binding goes to EditValue, so the bound field receives the editor's date value.
            get { return "EditValue"; }
        }
    }
}
