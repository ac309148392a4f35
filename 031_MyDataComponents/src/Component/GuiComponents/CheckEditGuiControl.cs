/*
 * Maps a "checkbox" component onto a DevExpress CheckEdit. The constructor registers six named
 * attributes, each paired with a static setter that writes one CheckEdit property, a default of
 * the attribute's type and a DefaultValueParser for that type. DecorateDefaults makes a null value
 * show as the grayed indeterminate state, and DataBindingProperty names Checked as the bound
 * property.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using MyData.Components.Component.ViewParser;
using System.Windows.Forms;

namespace MyData.Components.Component.GuiComponents
{
	public class CheckEditGuiControl:GuiControl<DevExpress.XtraEditors.CheckEdit>
	{
	    public CheckEditGuiControl()
	    {
            Attributes.Add(new ControlAttribute<DevExpress.XtraEditors.CheckEdit, bool>("checked", SetChecked, false, DefaultValueParser<bool>.ParseValue));
            Attributes.Add(new ControlAttribute<DevExpress.XtraEditors.CheckEdit, int>("groupIndex", SetGroupIndex, 0, DefaultValueParser<int>.ParseValue));
            Attributes.Add(new ControlAttribute<DevExpress.XtraEditors.CheckEdit, string>("text", SetText, "", DefaultValueParser<string>.ParseValue));
            Attributes.Add(new ControlAttribute<DevExpress.XtraEditors.CheckEdit, AnchorStyles>("align", SetAlign, AnchorStyles.None, DefaultValueParser<AnchorStyles>.ParseValue));
            Attributes.Add(new ControlAttribute<DevExpress.XtraEditors.CheckEdit, HorzAlignment>("checkAlign", SetCheckAlign, HorzAlignment.Default, DefaultValueParser<HorzAlignment>.ParseValue));
	        Attributes.Add(new ControlAttribute<DevExpress.XtraEditors.CheckEdit, bool>("readOnly", SetReadOnly, false, DefaultValueParser<bool>.ParseValue));
	    }

	    private static void SetReadOnly(DevExpress.XtraEditors.CheckEdit control, bool readOnly)
	    {
	        control.Properties.ReadOnly = readOnly;
	    }

	    /// <summary>
	    /// Besides storing the radio group index, this also switches the glyph to radio style.
	    /// Calling it with any value, including 0, therefore turns the box into a radio button.
	    /// </summary>
	    private static void SetGroupIndex(DevExpress.XtraEditors.CheckEdit control, int groupIndex)
	    {
	        control.Properties.RadioGroupIndex = groupIndex;
	        control.Properties.CheckStyle = CheckStyles.Radio;
	    }

		private static void SetChecked(DevExpress.XtraEditors.CheckEdit control, bool isChecked)
		{
			control.Checked = isChecked;
		}

		/// <summary>
		/// align writes Anchor, so it pins the control's edges within its parent rather than
		/// aligning its text.
		/// </summary>
		private static void SetAlign(DevExpress.XtraEditors.CheckEdit control, AnchorStyles align)
		{
			control.Anchor = align;
		}

        private static void SetText(DevExpress.XtraEditors.CheckEdit control, string text)
        {
        	control.Text = text;
        }

        /// <summary>
        /// checkAlign positions only the check glyph horizontally, separately from the Anchor that
        /// align sets.
        /// </summary>
        private static void SetCheckAlign(DevExpress.XtraEditors.CheckEdit control, HorzAlignment horzAlignment)
        {
            control.Properties.GlyphAlignment = horzAlignment;
        }

        protected override void DecorateDefaults(IGuiComponent component, DevExpress.XtraEditors.CheckEdit control)
        {
            // A null bound value then shows as grayed indeterminate instead of looking unchecked.
            control.Properties.NullStyle = StyleIndeterminate.Grayed;
        }

        public override string ComponentTag
        {
            get { return "checkbox"; }
        }

        public override string DataBindingProperty
        {
            get { return "Checked"; }
        }
	}
}
