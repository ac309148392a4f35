/*
 * NumericTextBoxFormatter is an IFormatProvider and ICustomFormatter that reads a colon-separated
 * format such as "t:z:2" and turns a numeric argument into fixed-point or grouped text. It blanks
 * zero unless the z option is present. NumericTextBox is a TextEdit whose EditValue coerces input
 * to an int or a double according to Properties.NumberType. It maps null, DBNull and empty strings
 * to zero, and keeps the current value when conversion fails. Its constructor wires handlers so
 * that spinning is suppressed, read-only turns validation off, and the first click selects all
 * text until the next Validating.
 */
using System;
using System.ComponentModel;
using System.Text;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Cysalix.Controls.Utilities;
using Design = System.Drawing.Design;

namespace Cysalix.Controls.NumericTextBox
{
    #region Reserved Formats
    /// <summary>
    /// Allows formatting via custom NumericTextBoxFormat
    /// </summary>
    class NumericTextBoxFormatter : IFormatProvider, ICustomFormatter
    {
        /// <summary>
        /// Format to force displaying of zero, eg. 0 or 0.00.
        /// </summary>
        public const string SHOW_ZERO_FORMAT = "z";

        /// <summary>
        /// Format to show the thousands separator, eg. 10,000
        /// </summary>
        public const string SHOW_THOUSAND_SEPARATOR_FORMAT = "t";

        /// <summary>
        /// Character used to represent a new format option
        /// </summary>
        public const char FORMAT_SEPARATOR = ':';

        private const string ZERO_VALUE = "0";

        /// <summary>
        /// Returned in place of zero when the format lacks the z option.
        /// </summary>
        public const string NOT_ZERO = "";

        /// <summary>
        /// Builds zero text with the given number of decimals: places 0 gives "0", and places 2
        /// appends "." plus two '0' characters, giving "0.00".
        /// </summary>
        internal static string ZeroValue(int places)
        {
            var builder = new StringBuilder(ZERO_VALUE);
            if (places == 0)
            {
                return builder.ToString();
            }

            builder.Append('.');
            builder.Append('0', places);
            
            return builder.ToString();
        }

        /// <summary>
        /// Returns itself for every requested type, so a call such as string.Format(formatter,
        /// "{0:t:2}", x) routes the argument to Format below.
        /// </summary>
        public object GetFormat(Type formatType)
        {
            return this;
        }

        /// <summary>
        /// For example, format "t:z:2" with 1234.5 gives options ["t","z","2"]. That sets thousands
        /// and showZero, takes 2 decimals from the last option, and formats with "n2". A value of 0
        /// with the same format returns "0.00" instead.
        /// </summary>
        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            bool thousands = false;
            bool showZero = false;

            double value;

            // Ensure that the text is a valid double
            if (!double.TryParse(arg.ToString(), out value))
            {
                // A non-numeric argument formats as empty text rather than throwing.
                return string.Empty;
            }

            string[] options = getFormats(format);
            if (options.Length == 0)
            {
                // A null format yields no options, so the number falls back to its default
                // ToString.
                return value.ToString();
            }
            string baseProvider = "f";
            
            //set precision
            int decimals = Int32.Parse(options[options.Length - 1]);

            foreach (string option in options)
            {
                switch (option)
                {
                    case SHOW_THOUSAND_SEPARATOR_FORMAT:
                        thousands = true;
                        break;

                    case SHOW_ZERO_FORMAT:
                        showZero = true;
                        break;
                }
            }

            if (thousands)
            {
                // "n" adds group separators where "f" does not. Both are followed by the decimal
                // count.
                baseProvider = "n";
            }
            
            if (value == 0)
            {
                if (!showZero)
                {
                    return NOT_ZERO;
                }
                return ZeroValue(decimals);
            }

            return value.ToString(string.Format("{0}{1}", baseProvider, decimals));
        }

        private static string[] getFormats(string format)
        {
            if (format == null) return new string[]{};

            // Split on ':' so each flag and the trailing precision become separate options.
            return format.Split(FORMAT_SEPARATOR);
        }
    }
    #endregion

    public class NumericTextBox : TextEdit
    {
        /// <summary>
        /// True until a click has selected all text. Validating sets it back, so the next click
        /// after leaving the field selects everything again.
        /// </summary>
        private bool isFirstClick;
        
        public override string EditorTypeName
        {
            get { return "NumericTextBox"; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemNumericTextBox Properties
        {
            get
            {
                // Yields null if the repository item is not a RepositoryItemNumericTextBox.
                return base.Properties as RepositoryItemNumericTextBox;
            }
        }
        
        static NumericTextBox()
        {
            // Registers the repository item type before any NumericTextBox is constructed.
            RepositoryItemNumericTextBox.Register();
        }

        public NumericTextBox()
        {
            Properties.ReadOnlyChanged += Properties_ReadOnlyChanged;
            Properties.Spin += Properties_Spin;
            Properties.Click += NumericTextBox_Click;
            Properties.Validating += NumericTextBox_LostFocus;
            isFirstClick = true;
        }

        void NumericTextBox_LostFocus(object sender, EventArgs e)
        {
            isFirstClick = true;
        }

        [DefaultValue(0.0)]
        [Editor(typeof(Design.UITypeEditor), typeof(Design.UITypeEditor))]
        public override object EditValue
        {
            get
            {
                if (IsEmpty(base.EditValue))
                {
                    // An empty value reads as numeric zero of the configured type: 0.0 for Double,
                    // boxed int 0 otherwise.
                    return NumberType.Double == Properties.NumberType ? 0.0 : (object)0;
                }

                return base.EditValue;
            }
            set
            {
                // Coerces the input before storing it. For example, "2.7" becomes 2.7 for Double,
                // but 2 for other types, because the int cast truncates toward zero.
                object input = ParseInput(value, Properties.NumberType);
                if (input == EditValue)
                {
                    return;
                }

                base.EditValue = input;
            }
        }

        private object ParseInput(object value, NumberType type)
        {
            //This is an ugly hack
            //In visual studio designer the Edit Value is passed the name of the control instead of a number
            //This is just to make it behave while it's in the designer
            
            if (UIHelper.IsDesignTime(this) && value.Equals(Name))
            {
                // Replaces the control's own name with zero when running at design time.
                value = 0;
            }

            if (IsEmpty(value)) { value = 0; }

            try
            {
                double doubleValue = Convert.ToDouble(value);
                if (type == NumberType.Double)
                {
                    return doubleValue;
                }
                return (int)doubleValue;
            }
            catch
            {
                // This input is not a number
                return EditValue;
            }
        }

        /// <summary>
        /// Determines if this value should be interpreted as an empty number.
        /// </summary>
        private static bool IsEmpty(object value)
        {
            return value == null || 
                value == DBNull.Value || 
                value.Equals(string.Empty);
        }

        void Properties_ReadOnlyChanged(object sender, EventArgs e)
        {
            // When read-only we stop the Numeric Text Box from triggering the events.
            CausesValidation = !Properties.ReadOnly;
        }

        private void Properties_Spin(object sender, SpinEventArgs e)
        {
            // Marking the spin as handled stops the editor's own spin processing from changing the
            // value.
            e.Handled = true;
        }

        private void NumericTextBox_Click(object sender, EventArgs e)
        {
            // Selects the whole text only on the first click after Validating, so later clicks can
            // place the caret normally.
            if (isFirstClick)
            {
                SelectionStart = 0;
                SelectionLength = Text.Length;
                isFirstClick = false;
            }
        }

        
    }
}
