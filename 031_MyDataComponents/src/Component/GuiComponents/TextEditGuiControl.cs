/*
 * Builds "textbox" fields as TextEdit controls bound through EditValue. It registers three
 * attributes: length sets the on-screen width, maxCharacter sets the input limit, and readOnly
 * sets the read-only state. The defaults of 10 and 255 also replace any value of zero or below.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using MyData.Components.Component.ViewParser;

namespace MyData.Components.Component.GuiComponents
{
    public class TextEditGuiControl : GuiControl<TextEdit>
    {
        /// <summary>
        /// Used as the default for the maxCharacter attribute and as its fallback when the value is
        /// zero or below. DecorateDefaults also sets it as the starting input limit.
        /// </summary>
        public static readonly int DefaultMaxChar = 255;
        /// <summary>
        /// Used as the default for the length attribute and as its fallback when the value is zero
        /// or below.
        /// </summary>
        public static readonly int DefaultLength = 10;

        public TextEditGuiControl()
        {
            Attributes.Add(
                new ControlAttribute<TextEdit, int>(
                    "length",
                    SetLength,
                    DefaultLength,
                    DefaultValueParser<int>.ParseValue));

            Attributes.Add(
                new ControlAttribute<TextEdit, int>(
                    "maxCharacter",
                    SetMaxLength,
                    DefaultMaxChar,
                    DefaultValueParser<int>.ParseValue));

            Attributes.Add(
                new ControlAttribute<TextEdit, bool>(
                    "readOnly",
                    SetReadOnly,
                    false,
                    DefaultValueParser<bool>.ParseValue));

        }

        private static void SetReadOnly(TextEdit control, bool readOnly)
        {
            control.Properties.ReadOnly = readOnly;
        }


        /// <summary>
        /// MaxLength is preset here and can later be overwritten by the maxCharacter attribute.
        /// </summary>
        protected override void DecorateDefaults(IGuiComponent component, TextEdit control)
        {
            control.Anchor = AnchorStyles.Left;
            control.Properties.MaxLength = DefaultMaxChar;
        }


        private static void SetLength(TextEdit control, int length)
        {
            // A length of 0 or less falls back to 10 characters.
            if (length <= 0)
                length = DefaultLength;
            // Reading control.Handle creates the window handle if it does not exist yet, so a
            // Graphics object can be made for it. The using block disposes that Graphics object.
            using (Graphics g = Graphics.FromHwnd(control.Handle))
            {
                // The width is measured from a string of the letter X repeated length times in the
                // control's own font. For example, a length of 10 measures "XXXXXXXXXX".
                SizeF size = g.MeasureString(new string('X', length), control.Font);
                // The measured float width is truncated to whole pixels.
                control.Width = (int)size.Width;
            }
        }

        private static void SetMaxLength(TextEdit control, int maxCharacter)
        {
            // A maxCharacter of 0 or less falls back to 255.
            if (maxCharacter <= 0)
                maxCharacter = DefaultMaxChar;
            control.Properties.MaxLength = maxCharacter;
        }

        public override string ComponentTag
        {
            get { return "textbox"; }
        }

        /// <summary>
        /// Data binding targets the EditValue property of the TextEdit.
        /// </summary>
        public override string DataBindingProperty
        {
            get { return "EditValue"; }
        }
    }
}
