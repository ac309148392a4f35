/*
 * Shows integer record ids in a DevExpress text editor, with negative ids shown as "New" and zero
 * or empty values shown as "None". The editor installs its own formatter instance for both display
 * and edit formatting. Each formatter also acts as its own format provider, so the custom Format
 * method is the one that runs.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System.Windows.Forms;

namespace MyData.Controls.AutoIdTextBox
{
    /// <summary>
    /// create a string formatter which will convert negative values (AutoIds for records not yet in the database) to blank
    /// </summary>
    public class AutoIdTextBox : TextEdit
    {
        #region constructors
        public AutoIdTextBox()
        {
            this.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.Properties.DisplayFormat.Format = new AutoIdTextboxFormatter();
            this.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.Properties.EditFormat.Format = new AutoIdTextboxFormatter();
        }
        #endregion
    }

    public class AutoIdTextboxFormatter : IFormatProvider, ICustomFormatter
    {
        public const string NEGATIVE = "New";
        public const string ZERO = "None";

        /// <summary>
        /// Returns itself for any requested type, so the formatting call always reaches this
        /// object's Format.
        /// </summary>
        public object GetFormat(Type formatType)
        {
            return this;
        }

        /// <summary>
        /// Examples: -5 gives "New", 0 or "0" gives "None", and 42 gives "42". A non-numeric string
        /// such as "abc" makes Convert.ToInt32 throw FormatException and is returned unchanged.
        /// </summary>
        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            if (arg == null || arg.Equals(String.Empty))
            {
                return ZERO;   
            }
            string result = arg.ToString();

            try
            {
                int newVal = Convert.ToInt32(result);
                if (newVal < 0)
                {
                    result = NEGATIVE;
                }
                else if (newVal == 0)
                {
                    result = ZERO;
                }
            } catch (FormatException){}
            return result;
        }
    }
}
