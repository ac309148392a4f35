using System;
using FileHelpers;
using System.Text;

namespace Cysalix.Integration.IRIS
{
    #region Converter

    /// <summary>
    /// Number converter that convert internal file value to output file i.e. IRIS v15 format
    /// </summary>
    internal abstract class NumberConverter : ConverterBase
    {
        private readonly int _integralDigit;
        private readonly int _fractionalDigit;
        private readonly string _formatString;

        /// <summary>
        /// Constructor of NumberConverter
        /// </summary>
        /// <param name="integral">The maximum length of the integral digit</param>
        /// <param name="fractional">The maximum length of the fractional digit</param>
        protected NumberConverter(int integral, int fractional)
        {
            // Both limits are checked so the format string below always has at least one digit
            // before the point.
            if (integral <= 0)
            {
                throw new ArgumentException("Integral Digit must be greater than zero.", "integral");
            }
            if (fractional < 0)
            {
                throw new ArgumentException("Fractial Digit must be greater or equal to zero.", "fractional");
            }

            _integralDigit = integral;
            _fractionalDigit = fractional;

            StringBuilder builder = new StringBuilder();
            // Example: integral 3 with fractional 1 gives "##0.0", and integral 9 with fractional
            // 4 gives "########0.0###". Zero still prints as "0" or "0.0".
            builder.Append('#', _integralDigit - 1);
            builder.Append('0');
            if (_fractionalDigit > 0)
            {
                builder.Append(".0");
                builder.Append('#', _fractionalDigit - 1);
            }
            _formatString = builder.ToString();
        }

        /// <summary>
        /// Format the output of the converter to match _formatString criteria
        /// </summary>
        /// <param name="from">Numeric value to be formatted</param>
        /// <returns>Formatted number</returns>
        public override string FieldToString(object from)
        {
            // must use Modulus algorithm instead of cast to string as string will only get the first xx digit
            double mod = Math.Pow(10, _integralDigit);
            // Example: with 3 integral digits, 1234.56 % 1000 is 234.56, written as "234.6" under
            // "##0.0". A negative value keeps its sign.
            return (Convert.ToDouble(from) % mod).ToString(_formatString);
        }
    }
    #endregion
}
