using System;
using FileHelpers;

namespace Cysalix.Integration.IRIS
{
    /// <summary>
    /// NumberConverter that convert internal file value to output file i.e. IRIS v15 format
    /// </summary>
    internal class IntegerConverter : NumberConverter
    {
        public IntegerConverter(int integral) : base(integral, 0) { }

        public override object StringToField(string from)
        {
            // Text with a decimal part, such as "12.5", throws FormatException rather than
            // rounding.
            return Convert.ToInt32(from);
        }
    }
}
