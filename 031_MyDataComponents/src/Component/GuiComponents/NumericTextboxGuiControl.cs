/*
 * Builds the "numericTextbox" component as a NumericTextBox that binds through EditValue and is
 * anchored left by default. Five attributes set thousand separators (on by default), whether zero
 * is shown, decimal places, the read-only state and a width given in digits.
 */
using System.Drawing;
using System.Windows.Forms;
using Cysalix.Controls.NumericTextBox;
using MyData.Components.Component.ViewParser;

namespace MyData.Components.Component.GuiComponents
{
	public class NumericTextboxGuiControl:GuiControl<NumericTextBox>
	{
	    public NumericTextboxGuiControl()
	    {
            Attributes.Add(new ControlAttribute<NumericTextBox, bool>("showThousandSeparator", SetShowThousandSeparator, true, DefaultValueParser<bool>.ParseValue));
            Attributes.Add(new ControlAttribute<NumericTextBox, bool>("showDefaultZero", SetShowDefaultZero, false, DefaultValueParser<bool>.ParseValue));
            Attributes.Add(new ControlAttribute<NumericTextBox, int>("decimalPlaces", SetDecimalPlaces, 0, DefaultValueParser<int>.ParseValue));
            Attributes.Add(new ControlAttribute<NumericTextBox, int>("length", SetLength, 0, DefaultValueParser<int>.ParseValue));
            Attributes.Add(new ControlAttribute<NumericTextBox, bool>("readOnly", SetReadOnly, false, DefaultValueParser<bool>.ParseValue));
	    }

        private static void SetReadOnly(NumericTextBox control, bool readOnly)
        {
            control.Properties.ReadOnly = readOnly;
        }

	    private static void SetShowThousandSeparator(NumericTextBox control, bool ShowThousandSeparator)
	    {
	        control.Properties.ShowThousandSeparator = ShowThousandSeparator;
	    }

        private static void SetShowDefaultZero(NumericTextBox control, bool ShowDefaultZero)
        {
            control.Properties.ShowZero = ShowDefaultZero;
        }

        private static void SetDecimalPlaces(NumericTextBox control, int DecimalPlaces)
	    {
	        control.Properties.DecimalPlaces = DecimalPlaces;
	    }

        private static void SetLength(NumericTextBox control, int length)
        {
            // A length of 0 keeps the control's own width.
            if (length <= 0)
                return;
            // Reading Handle creates the window handle if needed, so the measurement uses the
            // control's own device context.
            using (Graphics graphics = Graphics.FromHwnd(control.Handle))
            {
                // Unlike the label and memo widths, which measure 'X', this measures '0' digits
                // and adds a quarter. For example, length 8 gives 1.25 times the width of
                // "00000000", truncated to an int.
                SizeF size = graphics.MeasureString(new string('0', length), control.Font);
                control.Width = (int)(size.Width * 1.25);
            }
        }

        protected override void DecorateDefaults(IGuiComponent component, NumericTextBox control)
        {
            // Anchors left like MemoEdit, whereas labels anchor right.
            control.Anchor = AnchorStyles.Left;
        }

        public override string ComponentTag
        {
            get { return "numericTextbox"; }
        }

        public override string DataBindingProperty
        {
            get { return "EditValue"; }
        }
	}
}
