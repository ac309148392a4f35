using System;
using FileHelpers;

namespace Cysalix.Integration.IRIS
{
    /// <summary>
    /// NumberConverter that convert internal file value to output file i.e. IRIS v15 format
    /// </summary>
    internal class DoubleConverter : NumberConverter
    {
        public DoubleConverter(int integral, int fractional) : base(integral, fractional) { }

        public override object StringToField(string from)
        {
            // Parsing follows the current culture. Text that is not a number throws
            // FormatException.
            return Convert.ToDouble(from);
        }
    }
}
