/*
 * Formats date-time and numeric strings with a format and culture supplied by the caller.
 * FormatDateTimeString reads an all-digit string as ticks. Otherwise it uses the regex from
 * GetDateTimeCulturePatteren to choose between parsing as a DateTimeOffset, which keeps its
 * offset, and parsing as a plain DateTime. FormatNumbericString picks double, long or BigInteger
 * formatting from the text. Input is parsed with the current culture, output uses the given
 * culture, and unparseable input gives an empty string.
 */
using System;
using System.Globalization;
using System.Numerics;
using System.Text.RegularExpressions;

namespace Cysalix.Common.Util
{
    public static class CustomFormatHelper
    {
        public static string GetDateTimeCulturePatteren()
        {
            string amDesignate = DateTimeFormatInfo.CurrentInfo.AMDesignator;
            // Uses the first letter of each designator as its short form, e.g. "AM" gives "A"; an
            // empty designator is left out.
            string shortAmDesignate = amDesignate.Length >= 1 ? amDesignate.Substring(0, 1) : String.Empty;
            string pmDesignate = DateTimeFormatInfo.CurrentInfo.PMDesignator;
            string shortPmDesignate = pmDesignate.Length >= 1 ? pmDesignate.Substring(0, 1) : String.Empty;

            string designators = String.Join("|", Array.FindAll(
                new[] { amDesignate, shortAmDesignate, pmDesignate, shortPmDesignate }, d => d.Length > 0));
            // Matches three or four whitespace-separated tokens whose last token does not end in a
            // designator. The lookbehind sits right after the final token, so with AM and PM
            // designators a string ending in PM, or in any token ending with A or P, is rejected.
            // FormatDateTimeString applies it with IgnoreCase, so lowercase endings are rejected
            // as well.
            return @"^\s*\S+\s+\S+\s+\S+(\s+\S+)?" +
                (designators.Length > 0 ? "(?<!" + designators + ")" : String.Empty) +
                         @"\s*$";
        }

        public static string FormatDateTimeString(CultureInfo applicationCulture, string pattern, string formatStringVal,
            string dateTimeValue)
        {
            DateTime parsedDateTime = DateTime.MinValue;
            DateTimeOffset parsedDateTimeOffset = DateTimeOffset.MinValue;
            long tickValue;
            bool isTimeZoneSet = false;
            // Checked first, so any string that parses as a long, such as 0, is taken as a tick
            // count. A negative count, or one past DateTime.MaxValue.Ticks, makes the constructor
            // throw ArgumentOutOfRangeException.
            if (Int64.TryParse(dateTimeValue, out tickValue))
            {
                parsedDateTime = new DateTime(tickValue);
            }
            else if (Regex.IsMatch(dateTimeValue, pattern, RegexOptions.IgnoreCase))
            {
                if (DateTimeOffset.TryParse(dateTimeValue, out parsedDateTimeOffset))
                {
                    isTimeZoneSet = true;    
                }
                else
                {
                    return String.Empty;
                }
            }
            else if (DateTime.TryParse(dateTimeValue, out parsedDateTime))
            {
                isTimeZoneSet = false;
            }
            else
            {
                return String.Empty;
            }

            string returnValue = isTimeZoneSet
            ? parsedDateTimeOffset.ToString(formatStringVal, applicationCulture)
                  : parsedDateTime.ToString(formatStringVal, applicationCulture);

            return returnValue;
        }

        public static string FormatNumbericString(CultureInfo applicationCulture, string formatStringVal, string numericStringValue)
        {
            string returnValue;
            string decimalSeparator = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
            // The current culture's decimal separator chooses the path. With a period separator,
            // 1.5 is formatted as a double and 15 as an integer.
            if (numericStringValue.Contains(decimalSeparator))
            {
                double parsedData;
                try
                {
                    // double.TryParse accepts group separators by default, while
                    // BigInteger.TryParse below rejects them, so 1,000 without a decimal separator
                    // gives an empty string.
                    if (!double.TryParse(numericStringValue, out parsedData)) return string.Empty;
                    returnValue = parsedData.ToString(formatStringVal, applicationCulture);
                }
                catch (FormatException)
                {
                    return string.Empty;
                }
            }
            else
            {
                BigInteger value;
                if (!BigInteger.TryParse(numericStringValue, out value)) return string.Empty;

                // Values in long range are formatted as long. Twenty digits such as
                // 12345678901234567890 exceed Int64.MaxValue and are formatted as BigInteger.
                if (value >= Int64.MinValue && value <= Int64.MaxValue)
                {
                    long largeInteger = (long)value;
                    try
                    {
                        returnValue = largeInteger.ToString(formatStringVal, applicationCulture);
                    }
                    catch (FormatException)
                    {
                        return string.Empty;
                    }
                }
                else
                {
                    try
                    {
                        returnValue = value.ToString(formatStringVal, applicationCulture);
                    }
                    catch (FormatException)
                    {
                        return string.Empty;
                    }
                }
            }
            return returnValue;
        }
    }
}
