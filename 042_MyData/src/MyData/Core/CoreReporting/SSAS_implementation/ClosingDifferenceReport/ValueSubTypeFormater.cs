using System;

namespace MyData.Core.CoreReporting.SSAS_implementation.ClosingDifferenceReport
{

    /// <summary>
    /// Used to change the display of "CDR Closing Balance" to "Closing Balance" for reports across entire product.
    /// </summary>
    /// <remarks>
    /// The value sub type of "Closing Balance" is duplicated as "CDR Closing Balance" in DB for reporting(SSAS) purposes.
    /// </remarks>
    public class ValueSubTypeFormater : IFormatProvider, ICustomFormatter
    {
        /// <summary>
        /// To return the instance of this <see cref="ValueSubTypeFormater"/> class for any <paramref name="formatType"/>.
        /// </summary>
        /// <param name="formatType"></param>
        /// <returns>Returns the instance of this <see cref="ValueSubTypeFormater"/> class.</returns>
        public object GetFormat(Type formatType)
        {
            // The same instance is returned for every requested type, so it works as its own
            // ICustomFormatter.
            return this;
        }

        /// <summary>
        /// The format argument is ignored. Only the text of arg matters, and the comparison is
        /// exact and case-sensitive.
        /// </summary>
        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            // CDR Closing Balance is shown as Closing Balance to the users,
            // to hide the duplication stored in the DB.
            if (arg != null && arg.ToString().Equals("CDR Closing Balance")) { return "Closing Balance"; }

            // Null becomes an empty string, and every other value is shown as its ToString text.
            return arg != null ? arg.ToString() : string.Empty;
        }
    }
}
