/*
 * Provides independent static helpers for calculations on strings and numbers. They average or sum
 * lists of numeric strings, compute area and length, offset dates by fractional years clamped to
 * the SQL datetime range, format values through an external helper, and scale a raw value into a
 * rounded, optionally inverted index. No state is shared, and only AreaTR calls another member.
 */
using System;
using System.Data.SqlTypes;

namespace MyData.Components.XmlCalculations
{
    public static class CalculationFunctions
    {
        public static string Average(params string[] values)
        {
            int actualValueCount = 0;
            double sum = 0;
            double number;
            foreach (var value in values)
            {
                // Empty or unparsable entries are skipped and not counted, so "2", "x", "4"
                // averages to 3.
                if (!string.IsNullOrEmpty(value) && double.TryParse(value, out number))
                {
                    actualValueCount++;
                    sum += number;
                }
            }
            if (actualValueCount != 0)
            {
                // Math.Round defaults to banker's rounding, so "2" and "3" average 2.5 and return
                // "2".
                return ((int) Math.Round(sum / actualValueCount)).ToString();
            }
            // Null signals that no entry parsed, including an empty argument list.
            return null;
        }

        public static string Sum(params string[] values)
        {
            double sum = 0;
            double number;
            foreach (var value in values)
            {
                if (!string.IsNullOrEmpty(value) && double.TryParse(value, out number))
                {
                    sum += number;
                }
            }
            // Unlike Average, nothing parsed still yields "0".
            return sum.ToString();
        }

        public static double Area(double l, double w)
        {
            return l*w;
        }

        public static double AreaTR(double l, double w, double addArea)
        {
            return (Area(l,w) + addArea);            
        }

        public static double Length(double start, double end)
        {
            return (end-start);
        }

        public static DateTime? AddYears(DateTime baseDate, double offset)
        {
            // An unset base date or a zero offset yields null rather than the base date.
            if (baseDate == DateTime.MinValue || offset == 0)
            {
                return null;
            }
            // Years become 365-day days truncated toward zero, so 1.5 gives 547 days and leap days
            // are ignored.
            int days = (int)(offset * 365);
            // Clamps to the SQL maximum rather than producing a date SQL cannot store.
            if (offset >= 0 && (SqlDateTime.MaxValue.Value - baseDate).TotalDays < days)
            {
                return SqlDateTime.MaxValue.Value;
            }
            // Both sides are negative here, so a larger difference means the target falls below
            // the SQL minimum.
            if (offset < 0 && (SqlDateTime.MinValue.Value - baseDate).TotalDays > days)
            {
                return SqlDateTime.MinValue.Value;
            }
            return baseDate.AddDays(days);
        }

        public static string GetFormattedDate(DateTime baseDate, string fieldFormatString)
        {
            if (baseDate == DateTime.MinValue)
            {
                return string.Empty;
            }

            return Cysalix.Common.Util.CustomFormatHelper.FormatDateTimeString(System.Globalization.CultureInfo.CurrentCulture, 
                Cysalix.Common.Util.CustomFormatHelper.GetDateTimeCulturePatteren(), 
                fieldFormatString, 
                baseDate.ToString());
        }

        public static string GetFormattedValue(string baseValue, string fieldFormatString)
        {
            if (string.IsNullOrEmpty(baseValue))
            {
                return string.Empty;
            }

            return Cysalix.Common.Util.CustomFormatHelper.FormatNumbericString(System.Globalization.CultureInfo.CurrentCulture,
                fieldFormatString,
                baseValue); 
        }

        public static double HealthIndex(double healthRaw, string healthRange, double healthFactor, int invert = 0)
        {
            double healthIndex = 0;
            double range = 0;
            
            // An unparsable range leaves range at 0, which forces an index of 0.
            double.TryParse(healthRange, out range);

            if (healthRaw > 0 && range > 0 && healthFactor > 0)
            {
                // For example, raw 5, range 10 and factor 20 give 2.5.
                healthIndex = (healthRaw * range) / healthFactor;
            }
            else
            {
                healthIndex = 0;
            }

            // With range 10, an index of 2.5 inverts to 7.5, which rounds to 8.
            if (invert == 1 && range > 0)
            {
                healthIndex = (range - healthIndex);
            }

            //Need to round calcullated output values
            healthIndex = Math.Round(healthIndex);

            return healthIndex;
        }
    }
}
