/*
 * Builds the "label" component as a DevExpress LabelControl. The constructor registers length,
 * align, text and forecolor attributes; forecolor is read by ColorParser and defaults to
 * _defaultColor, which DecorateDefaults also applies. DecorateDefaults names the control after the
 * component's RefName with a "_label" suffix, anchors it right and centres its text vertically.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using MyData.Components.Component.ViewParser;

namespace MyData.Components.Component.GuiComponents
{
	public class LabelGuiControl : GuiControl<LabelControl>
	{
		private readonly Color _defaultColor = Color.FromArgb(106, 85, 67);
		
		/// <summary>
		/// ComponentTag returns this field, so reassigning it changes the tag the label answers to.
		/// </summary>
		public static string XmlTag = "label";

		public LabelGuiControl()
		{
		    Attributes.Add(new ControlAttribute<LabelControl, int>("length", SetLength, 0, DefaultValueParser<int>.ParseValue));
			Attributes.Add(new ControlAttribute<LabelControl, AnchorStyles>("align", SetAlign, AnchorStyles.Right, DefaultValueParser<AnchorStyles>.ParseValue));
		    Attributes.Add(new ControlAttribute<LabelControl, string>("text", SetText, "", DefaultValueParser<string>.ParseValue));
            Attributes.Add(new ControlAttribute<LabelControl, Color>("forecolor", SetForeColor, _defaultColor, ColorParser.ParseValue));
		}

		private static void SetAlign(LabelControl control, AnchorStyles anchor)
		{
			control.Anchor = anchor;
		}

		private static void SetText(LabelControl control, string text)
		{
			control.Text = text;
		}

	    private static void SetLength(LabelControl control, int length)
	    {
            // Zero or a negative length leaves the width unchanged. Otherwise the width becomes
            // that of length 'X' characters in the label's font; for example, 10 sets it to the
            // measured width of "XXXXXXXXXX". Vertical auto-size then lets the height grow while
            // that width stays fixed. Reading Handle creates the window handle if needed, so
            // Graphics.FromHwnd has one to use.
            if (length > 0)
            {
                control.AutoSizeMode = LabelAutoSizeMode.Vertical;
                control.RightToLeft = RightToLeft.Yes;
                using (Graphics graphics = Graphics.FromHwnd(control.Handle))
                {
                    SizeF size = graphics.MeasureString(new string('X', length), control.Font);
                    control.Width = (int) size.Width;
                }
            }
	    }

	    public void SetForeColor(LabelControl control, Color colorValue)
	    {
			control.ForeColor = colorValue;
	    }

        protected override void DecorateDefaults(IGuiComponent component, LabelControl control)
        {
            control.Name = component.RefName + "_label";    
            control.UseMnemonic = false;          
            control.ForeColor = _defaultColor;
            control.Anchor = AnchorStyles.Right;
            control.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            control.Appearance.TextOptions.VAlignment = VertAlignment.Center;
        }

		public override string ComponentTag
		{
			get { return XmlTag; }
		}

		public override string DataBindingProperty
		{
			get { return string.Empty; }
		}
	}
}
