// Stand-in for DevExpress.Utils.FormatInfo: how an editor or column turns a value into text.
using System;
using System.ComponentModel;

namespace DevExpress.Utils
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class FormatInfo
    {
        private FormatType formatType;
        private string formatString = string.Empty;

        public FormatType FormatType
        {
            get { return formatType; }
            set { if (formatType != value) { formatType = value; OnChanged(); } }
        }

        public string FormatString
        {
            get { return formatString; }
            set { value = value ?? string.Empty; if (formatString != value) { formatString = value; OnChanged(); } }
        }

        /// <summary>A culture or custom formatter used with FormatString.</summary>
        public IFormatProvider Format { get; set; }

        public event EventHandler Changed;

        protected virtual void OnChanged()
        {
            var handler = Changed;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        public bool IsEmpty
        {
            get { return FormatType == FormatType.None && string.IsNullOrEmpty(FormatString); }
        }

        public void Assign(FormatInfo source)
        {
            if (source == null) return;
            formatType = source.FormatType;
            formatString = source.FormatString;
            Format = source.Format;
            OnChanged();
        }

        public void Reset()
        {
            formatType = FormatType.None;
            formatString = string.Empty;
            Format = null;
            OnChanged();
        }

        /// <summary>The text of a value under this format; null gives an empty string.</summary>
        public virtual string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return string.Empty;
            if (FormatType == FormatType.None || string.IsNullOrEmpty(FormatString))
            {
                // string.Format hands the value to a custom formatter (FormatType.Custom) or, for a
                // culture, to the value's own formatting.
                return Format != null ? string.Format(Format, "{0}", value) : Convert.ToString(value);
            }
            var pattern = FormatString.Contains("{") ? FormatString : "{0:" + FormatString + "}";
            try
            {
                object arg = value;
                if (FormatType == FormatType.Numeric && value is string)
                {
                    decimal number;
                    if (decimal.TryParse((string)value, out number)) arg = number;
                }
                else if (FormatType == FormatType.DateTime && value is string)
                {
                    DateTime date;
                    if (DateTime.TryParse((string)value, out date)) arg = date;
                }
                return string.Format(Format, pattern, arg);
            }
            catch (FormatException)
            {
                return Convert.ToString(value);
            }
        }

        public override string ToString()
        {
            return FormatType == FormatType.None ? string.Empty : FormatType + " \"" + FormatString + "\"";
        }
    }
}
