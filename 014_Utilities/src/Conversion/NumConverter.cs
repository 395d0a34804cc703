/*
 * Converts non-negative sizes between byte units in steps of 1024 and clock rates between MHz and
 * GHz in steps of 1000. Each loop pass moves one unit along the enum's declared order, dividing on
 * the way to a larger unit and multiplying on the way to a smaller one, so equal units return the
 * value unchanged. Negative input throws ArgumentException; results come back as a double, a
 * rounded double, a whole long or digit-grouped text.
 */
using System;
using System.Text.RegularExpressions;

namespace Utilities.Conversion
{
    public static class NumConverter
    {
        /// <summary>
        /// Declaration order is the scale order; a new unit must go in size order or conversions
        /// take the wrong number of steps.
        /// </summary>
        public enum Measure
        {
            B,
            KB,
            MB,
            GB,
            TB,
        }

        public enum HZMeasure
        {
            Mhz,
            Ghz
        }

        public static double ConvertValueHZ(long convertedValue, HZMeasure from, HZMeasure to)
        {
            if (convertedValue < 0)
            {
                throw new ArgumentException("Converted value cannot be less than zero", "convertedValue");
            }
            double result = convertedValue;
            var cur = from;
            // 2500 Mhz to Ghz divides once and gives 2.5; 3 Ghz to Mhz multiplies once and gives
            // 3000.
            if (from < to)
            {
                while (cur < to)
                {
                    result /= 1000;
                    cur++;
                }
            }
            else
            {
                if (from > to)
                {
                    while (cur > to)
                    {
                        result *= 1000;
                        cur--;
                    }
                }
            }
            return result;
        }

        public static double ConvertValueHZ(long convertedValue, HZMeasure from, HZMeasure to, int precision)
        {
            return Math.Round(ConvertValueHZ(convertedValue, from, to), precision);
        }

        public static double ConvertValue(long convertedValue, Measure from, Measure to)
        {
            if (convertedValue < 0)
            {
                throw new ArgumentException("Converted value cannot be less than zero", "convertdeValue");
            }
            double result = convertedValue;
            var cur = from;
            // 3072 KB to MB divides once and gives 3; 1 GB to KB multiplies twice and gives
            // 1048576.
            if (from < to)
            {
                while (cur < to)
                {
                    result /= 1024;
                    cur++;
                }
            }
            else
            {
                if (from > to)
                {
                    while (cur > to)
                    {
                        result *= 1024;
                        cur--;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// The value in bytes, e.g. 2 MB gives 2097152.
        /// </summary>
        public static long ConvertValueToInt64(long convertedValue, Measure from)
        {
            return ConvertValueToInt64(convertedValue, from, Measure.B);
        }

        public static long ConvertValueToInt64(long convertedValue, Measure from, Measure to)
        {
            if (convertedValue < 0)
            {
                throw new ArgumentException("Converted value cannot be less than zero", "convertdeValue");
            }
            double result = convertedValue;
            var cur = from;
            if (from < to)
            {
                while (cur < to)
                {
                    result /= 1024;
                    cur++;
                }
            }
            else
            {
                if (from > to)
                {
                    while (cur > to)
                    {
                        result *= 1024;
                        cur--;
                    }
                }
            }
            // Convert.ToInt64 rounds to the nearest whole number with ties to even: 1536 B to KB
            // (1.5) gives 2, and 2560 B (2.5) also gives 2.
            return Convert.ToInt64(result);
        }

        public static string ConvertToString(long value, Measure from, Measure to)
        {
            var result = ConvertValue(value, from, to);
            // Groups digits in threes with spaces and rounds off any fraction, so 1234567 shows as
            // "1 234 567"; a zero result gives an empty string.
            return string.Format("{0:### ### ###}", result);
        }

        public static double ConvertValue(long convertedValue, Measure from, Measure to, int precision)
        {
            return Math.Round(ConvertValue(convertedValue, from, to), precision);
        }

        public static long GetNumberFromString(string strValue)
        {
            // The empty test runs before the null test; null still reaches the second check
            // because it never equals string.Empty.
            if (string.Empty == strValue)
            {
                throw new ArgumentException("Argument cannot be empty", "strValue");
            }
            if (null == strValue)
            {
                throw new ArgumentNullException("strValue", "Argument cannot be null");
            }
            // Every non-digit is dropped before parsing, so "12 GB" gives 12 and "1.5" gives 15;
            // text with no digits leaves an empty string and Int64.Parse throws FormatException.
            strValue = Regex.Replace(strValue, @"[^\d]", "");
            return Int64.Parse(strValue);
        }
    }
}
