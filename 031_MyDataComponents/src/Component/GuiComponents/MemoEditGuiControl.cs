/*
 * Builds the "textArea" component as a multi-line DevExpress MemoEdit that wraps words, scrolls
 * vertically, accepts Return and Tab and binds through EditValue. Four attributes set the
 * character limit, the read-only state and a size given in text rows and characters. SetRow and
 * SetLength turn those counts into pixels by measuring 'X' in the control's font. Non-positive
 * values fall back to 2000 characters, 1 row and 100 characters.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MyData.Components.Component.ViewParser;

namespace MyData.Components.Component.GuiComponents
{
	public class MemoEditGuiControl:GuiControl<MemoEdit>
	{
        public static readonly int DefaultMaxCharacter = 2000;
        public static readonly int DefaultRow = 1;
        public static readonly int DefaultLength = 100;
        public MemoEditGuiControl()
        {
            Attributes.Add(new ControlAttribute<MemoEdit, int>("maxCharacter", SetMaxCharacter, DefaultMaxCharacter, DefaultValueParser<int>.ParseValue));
            Attributes.Add(new ControlAttribute<MemoEdit, int>("row", SetRow, DefaultRow, DefaultValueParser<int>.ParseValue));
            Attributes.Add(new ControlAttribute<MemoEdit, int>("length", SetLength, DefaultLength, DefaultValueParser<int>.ParseValue));
            Attributes.Add(new ControlAttribute<MemoEdit, bool>("readOnly", SetReadOnly, false, DefaultValueParser<bool>.ParseValue));
	    }

	    private static void SetReadOnly(MemoEdit control, bool readOnly)
	    {
	        control.Properties.ReadOnly = readOnly;
	    }

	    private static void SetMaxCharacter(MemoEdit control, int character)
        {
            // Zero or a negative value maps to the 2000 default.
            if (character <= 0)
            {
                control.Properties.MaxLength = DefaultMaxCharacter;
                return;
            }
            control.Properties.MaxLength = character;
        }

	    private static void SetRow(MemoEdit control, int row)
	    {
            if(row <= 0)
            {
                row = DefaultRow;
            }
            using (Graphics graphics = Graphics.FromHwnd(control.Handle))
            {
                float heightSingleChar = graphics.MeasureString("X", control.Font).Height;
                // Height is one 'X' height per row plus 10 pixels; for example, with a 13-pixel
                // line height, row 3 gives 39 + 10 = 49. Reading Handle creates the window handle
                // if needed for Graphics.FromHwnd.
                control.Height = (int)(heightSingleChar * row) + 10;
            }
	    }

        private static void SetLength(MemoEdit control, int length)
        {
            if (length <= 0)
            {
                length = DefaultLength;
            }
            using (Graphics graphics = Graphics.FromHwnd(control.Handle))
            {
                // Width is the measured width of length 'X' characters, 100 of them by default,
                // truncated to whole pixels.
                SizeF sizeFont = graphics.MeasureString(new string('X',length), control.Font);
                control.Width = (int)sizeFont.Width;
            }
        }

        protected override void DecorateDefaults(IGuiComponent component, MemoEdit control)
        {
            control.Anchor = AnchorStyles.Left;
            control.Properties.ScrollBars = ScrollBars.Vertical;
            control.Properties.WordWrap = true;
            control.Properties.AcceptsReturn = true;
            control.Properties.AcceptsTab = true;
            // Matches the maxCharacter default, so the limit holds even before that attribute's
            // setter runs.
            control.Properties.MaxLength = DefaultMaxCharacter;
        }

        public override string ComponentTag
        {
            get { return "textArea"; }
        }

        public override string DataBindingProperty
        {
            get { return "EditValue"; }
        }
	}
}
