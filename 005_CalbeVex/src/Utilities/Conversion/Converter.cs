/*
 * Static helpers that parse numbers with fixed NumberStyles, build SQL date literals and report
 * strings, convert doubles to and from fraction text, and do small date and time-zone
 * calculations. Parsing and SQL literals use UsedCulture or the invariant culture, so their output
 * does not depend on the machine locale. Display and file-name helpers use the current culture
 * instead. UsedCulture is a public mutable static, so reassigning it changes every method that
 * reads it. ArrayConversion<T> adds a list-to-strings helper.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Utilities.Conversion
{
    /// <summary>
    /// Convert
    /// </summary>
    public static class Converter
    {
        public static CultureInfo UsedCulture = CultureInfo.InvariantCulture;
        /// <summary>
        /// Only surrounding whitespace is allowed: a sign makes "-1" or "+1" a FormatException, and
        /// thousands separators are rejected too.
        /// </summary>
        public const NumberStyles UnsignedInt =
                             NumberStyles.AllowLeadingWhite |
                             NumberStyles.AllowTrailingWhite;

        /// <summary>
        /// NumberStyles.Integer adds a leading sign to the surrounding whitespace.
        /// </summary>
        public const NumberStyles SignedInt = NumberStyles.Integer;

        /// <summary>
        /// There is no exponent or thousands flag, so "1e3" and "1,000" fail to parse while "-1.5"
        /// succeeds.
        /// </summary>
        public const NumberStyles Float =
                             NumberStyles.AllowLeadingWhite |
                             NumberStyles.AllowTrailingWhite |
                             NumberStyles.AllowLeadingSign |
                             NumberStyles.AllowDecimalPoint;

        /// <summary>
        /// Embedded quotes are doubled and the whole value is wrapped, e.g. it's becomes 'it''s'.
        /// Null gives ''.
        /// </summary>
        public static string SingleQuoted(string value)
        {
            return "'" + ((value == null) ? String.Empty : value.Replace("'", "''")) + "'";
        }

        /// <summary>
        /// Each line-break character becomes a space after quoting, so "a\r\nb" becomes 'a  b' with
        /// two spaces.
        /// </summary>
        public static string ReportStringValue(string value)
        {
            return SingleQuoted(value).Replace('\n', ' ').Replace('\r', ' ');
        }

        /// <summary>
        /// UnsignedInt allows no sign: "255" parses, "256" overflows, and "+1" fails.
        /// </summary>
        public static byte ToByte(string value)
        {
            return Byte.Parse(value, Converter.UnsignedInt, UsedCulture);
        }

        public static short ToShort(string value)
        {
            return Int16.Parse(value, NumberStyles.Integer, UsedCulture);
        }

        public static int ToInt(string value)
        {
            return Int32.Parse(value, NumberStyles.Integer, UsedCulture);
        }

        public static long ToLong(string value)
        {
            return Int64.Parse(value, Converter.SignedInt, UsedCulture);
        }

        /// <summary>
        /// Null and DBNull give 0. Any other value goes through Convert.ToInt64, which throws for
        /// values it cannot convert.
        /// </summary>
        public static long ToLongDef0(Object value)
        {
            return (value != null && value != DBNull.Value) ? Convert.ToInt64(value) : 0;
        }

        /// <summary>
        /// Uses the same flags as the Float constant.
        /// </summary>
        public static double ToDouble(string value)
        {
            return Double.Parse(value, NumberStyles.AllowLeadingWhite |
                                       NumberStyles.AllowTrailingWhite |
                                       NumberStyles.AllowLeadingSign |
                                       NumberStyles.AllowDecimalPoint,
                                       UsedCulture);
        }

        public static string ToString(int value)
        {
            return value.ToString(UsedCulture);
        }

        public static string ToString(long value)
        {
            return value.ToString(UsedCulture);
        }

        public static string ToString(double value)
        {
            return value.ToString(UsedCulture);
        }

        /// <summary>
        /// Inner SQL gets only a quoted date, while ToSqlDate adds the DATE keyword.
        /// </summary>
        public static string ToInnerSqlDate(DateTime value)
        {
            //yyy-MM-dd
            return "'" + value.ToString("yyyy-MM-dd", UsedCulture) + "'";
        }

        /// <summary>
        /// The format string stops at whole seconds, so milliseconds are not written.
        /// </summary>
        public static string ToInnerSqlDateTime(DateTime value)
        {
            //yyyy-MM-dd HH:mm:ss.FFF
            return "'" + value.ToString("yyyy-MM-dd HH:mm:ss", UsedCulture) + "'";
        }

        /// <summary>
        /// Uses the current culture, unlike the SQL helpers.
        /// </summary>
        public static string ToDateInFileName(DateTime value)
        {
            return value.ToString("yyMMdd", CultureInfo.CurrentCulture);
        }

        public static string ToDateTimeInFileName(DateTime value)
        {
            return value.ToString("yyMMdd_HHmmss", CultureInfo.CurrentCulture);
        }

        //for Microsoft
        public static string ToSqlDate(DateTime value)
        {
            return "DATE '" + value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "'";
        }


        public static string ToSqlDate(DateTime value, bool isInnerSql)
        {
            // isInnerSql picks the bare quoted form; otherwise the keyword-prefixed form is used.
            if (!isInnerSql)
                return ToSqlDate(value);
            else
                return ToInnerSqlDate(value);
        }

        //for Microsoft
        public static string ToSqlDateTime(DateTime value)
        {
            // TIMESTAMP '2003-05-01 12:59:51.361'
            return "TIMESTAMP '" + value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
        }

        public static string ToSqlDateTime(DateTime value, bool isInnerSql)
        {
            if (!isInnerSql)
                return ToSqlDateTime(value);
            else
                return ToInnerSqlDateTime(value);
        }


        public static double FractionalToDouble(string value)
        {
            double result = 0;
            // Only digits, a slash and digits match. Example: "3/4" gives 0.75, while "/4" and
            // "3/0" throw ArgumentException. An input that does not match at all leaves no
            // matches, so matches[0] throws ArgumentOutOfRangeException before the check.
            Regex regex = new Regex(@"^(?<fst>\d*)/(?<snd>\d*)$");
            MatchCollection matches = regex.Matches(value);
            string fst = matches[0].Groups["fst"].Value;
            string snd = matches[0].Groups["snd"].Value;
            if (!string.IsNullOrEmpty(fst) && !string.IsNullOrEmpty(snd) && ToLong(snd) != 0)
            {
                result = ToDouble(fst) / ToDouble(snd);
            }
            else
            {
                throw new ArgumentException("Input value was incorrect: " + value);
            }

            return result;
        }

        /// <summary>
        /// Midpoints round away from zero, so Round(2.5) is 3 and Round(1.25, 1) is 1.3, not the
        /// banker's 2 and 1.2.
        /// </summary>
        public static double Round(double value, int digits)
        {
            //digits goes just after the decimal point
            return Math.Round(value, digits, MidpointRounding.AwayFromZero);
        }

        public static double Round(double value)
        {
            return Math.Round(value, MidpointRounding.AwayFromZero);
        }

        public static DateTime MSec1Jan1970ToDateTime(long time)
        {
            // The result has DateTimeKind.Utc; for example, 86400000 gives one day after the
            // epoch.
            DateTime utc1Jan1970 = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            return (utc1Jan1970.AddMilliseconds(time));
        }


        /// <summary>
        /// Convert double value to fractional string continued fraction algorithm.
        /// Max denominator is 296 (can be adjusted in this source code for other value).
        /// </summary>
        /// <param name="value">A double to convert to fraction.</param>
        /// <returns>A string containing the fractional expansion of the floating point number.</returns>
        public static string ToFraction(double value)
        {
            const double MIN_DBL = 1.0842021724855044E-19;

            // NaN and infinities return the current culture's symbols, zero returns "0", values
            // beyond long's range throw OverflowException, and magnitudes below MIN_DBL throw
            // ArithmeticException.
            if (double.IsNaN(value))
                return CultureInfo.CurrentCulture.NumberFormat.NaNSymbol;
            if (double.IsNegativeInfinity(value))
                return CultureInfo.CurrentCulture.NumberFormat.NegativeInfinitySymbol;
            if (double.IsPositiveInfinity(value))
                return CultureInfo.CurrentCulture.NumberFormat.PositiveInfinitySymbol;

            if (value == 0.0)
                return "0";

            if (value > long.MaxValue)
                throw new OverflowException(string.Format("Double {0} too large", value));
            if (value < long.MinValue)
                throw new OverflowException(string.Format("Double {0} too small", value));
            if (-MIN_DBL < value && value < MIN_DBL)
                throw new ArithmeticException(string.Format("Double {0} cannot be represented", value));

            int isNegative = Math.Sign(value);
            value = Math.Abs(value);
            long numerator = (long)value; // 245.22 / 1
            double denominator = 1;
            double lastDenominator = 0;
            double integralPartOfValue = value;
            int ContinuedFractionMaxTryCount = 594; // 296.5 * 2 -- Number of fractions*2
            double diffValue = 0.00000000001;
            // Continued-fraction expansion: each pass inverts the fractional part, updates the
            // denominator as a*d + previous d, and rounds value*d for the numerator. Trace for
            // 0.75: the first pass gives 1/1, the second gives 3/4, which matches exactly, so the
            // result is "3/4". The loop ends on an exact value, a difference within diffValue, or
            // the try cap.
            while (integralPartOfValue != Math.Floor(integralPartOfValue) && Math.Abs(value - numerator / denominator) > diffValue)
            {
                integralPartOfValue = 1 / (integralPartOfValue - Math.Floor(integralPartOfValue));
                double tempDenominator = denominator;
                denominator = Math.Floor(integralPartOfValue) * denominator + lastDenominator;
                numerator = (long)(value * denominator + 0.5);
                lastDenominator = tempDenominator;
                if (ContinuedFractionMaxTryCount-- < 0)
                    break;

            }

            // The sign from Math.Sign is restored on the numerator, so -0.75 gives "-3/4".
            return string.Format(CultureInfo.CurrentCulture.NumberFormat,
                "{0}/{1}",
                numerator * isNegative,
                (long)denominator);
        }

        /// <summary>
        /// Reduction a fraction num / denom.
        /// </summary>
        /// <param name="num"> Numerator of fraction</param>
        /// <param name="denom"> Denominator of fraction</param>
        public static void Reduction(ref long num, ref long denom)
        {
            // Euclid's algorithm, where a - b*(a/b) is a mod b. Example: 30/40 gives a divisor of
            // 10 and becomes 3/4, and 0/100 becomes 0/1. A zero denom throws
            // DivideByZeroException.
            long a = Math.Abs(num);
            long b = denom;
            long r = a - b * (a / b);
            while (r != 0)
            {
                a = b;
                b = r;
                r = a - b * (a / b);
            }
            if (b != 1)
            {
                num = num / b;
                denom = denom / b;
            }
        }

        /// <summary>
        /// Convert double value to fractional string. Brute forth algorithm.
        /// </summary>
        /// <param name="value">A double to convert to fraction.</param>
        /// <param name="digits">After a decimal point converted value is rounded based on digits.</param>
        /// <returns></returns>
        public static string ToFraction(double value, int digits)
        {
            // The denominator is 10^digits, which leaves long's range once digits passes 18.
            long denom = 1;
            for (int i = 0; i < digits; i++)
                denom *= 10;
            // Math.Round here uses the default to-even midpoint rule, not away from zero. Example:
            // 0.125 with 2 digits gives 12.5, which rounds to 12, so 12/100 reduces to "3/25".
            long num = (long)Math.Round(value * denom);
            Reduction(ref num, ref denom);
            return string.Format(CultureInfo.CurrentCulture.NumberFormat,
                "{0}/{1}",
                num,
                denom);

        }
        public static DateTime DateToUtc(DateTime zoneTime)
        {
            // Uses the machine's local time zone.
            return TimeZone.CurrentTimeZone.ToUniversalTime(zoneTime);
        }

        public static DateTime UtcToDate(DateTime utcTime)
        {
            return TimeZone.CurrentTimeZone.ToLocalTime(utcTime);
        }

        public static string UtcToString(DateTime utcTime, int zoneIndex)
        {
            // A zoneIndex of -1 formats the value as given. Any other index converts to local time
            // and appends the offset. Example: +5:30 prints "(UTC+05:30)" using the culture's time
            // separator, and -3:30 takes '-', truncated hours 03 and absolute minutes 30.
            if (zoneIndex == -1)
            {
                return string.Format(CultureInfo.CurrentCulture, "{0:g}", utcTime);

            }
            else
            {

                DateTime zoneTime = UtcToDate(utcTime);
                TimeSpan offset = zoneTime - utcTime;
                return string.Format(CultureInfo.CurrentCulture, "{0:g} (UTC{1}{2:00}{3}{4:00})",
                    zoneTime,
                    offset.TotalMinutes < 0 ? '-' : '+',
                    (int)System.Math.Abs(offset.TotalHours),
                    CultureInfo.CurrentCulture.DateTimeFormat.TimeSeparator,
                    System.Math.Abs(offset.Minutes));

            }
        }

        public static string ToShortDateString(DateTime utcTime, int zoneIndex)
        {
            if (zoneIndex == -1)
            {
                return string.Format(CultureInfo.CurrentCulture, "{0:d}", utcTime);
            }
            else
            {
                throw new NotImplementedException();
            }
        }

        public static string ToShortTimeString(TimeSpan time)
        {
            // Adding the span to DateTime.MinValue lets the culture's short-time pattern format
            // it; whole days are lost.
            return string.Format(CultureInfo.CurrentCulture, "{0:t}", DateTime.MinValue.Add(time));
        }

        public static string ToHourMinutesString(TimeSpan time)
        {
            // Days are dropped, so 26h05m prints "02:05".
            return string.Format(CultureInfo.CurrentCulture, "{0:D2}:{1:D2}", time.Hours, time.Minutes);
        }

        public static string ToReportDate(DateTime value)
        {
            // Date(2010, 05, 31)
            return "Date(" + value.ToString("yyyy, MM, dd", CultureInfo.CurrentCulture) + ")";
        }

        public static string PlacePartToString(double part)
        {
            string replayPlacePart = String.Empty;
            // Matches part against 1/2 through 1/6 at five decimals, e.g. 0.33333 gives "1/3".
            // Anything else, such as 0.4, returns an empty string.
            for (int placesCount = 2; placesCount <= 6; placesCount++)
            {
                if (Math.Round(part, 5, MidpointRounding.AwayFromZero) ==
                    Math.Round(1.0 / placesCount, 5, MidpointRounding.AwayFromZero))
                {
                    replayPlacePart = "1/" + placesCount.ToString();
                    break;
                }
            }
            return replayPlacePart;
        }

        public static double StringToPlacePart(string str)
        {
            // Expects the "1/" prefix and skips exactly two characters, so "1/4" gives 0.25.
            // Shorter input throws.
            return Math.Round(1.0 / int.Parse(str.Substring(2, str.Length - 2)), 5, MidpointRounding.AwayFromZero);
        }

        public static string ReplaceSpecSymbol(string str)
        {
            // A carriage return is left as it is.
            return str.Replace('\x9', ' ').Replace('\xA', ' '); // replace tab and line feed
        }

        public static DateTime LastDayOfMonth(DateTime d)
        {
            int year = d.Year;
            int month = d.Month;
            return new DateTime(year, month, DateTime.DaysInMonth(year, month));

        }

        public static DateTime LastDayOfBiWeekly(DateTime d)
        {
            int year = d.Year;
            int month = d.Month;
            // Days 1 to 14 map to the 14th; later days map to the month's last day.
            return new DateTime(year, month, (d.Day <= 14) ? (14) : DateTime.DaysInMonth(year, month));
        }

        public static DateTime LastDayOfWeek(DateTime d)
        {
            // Moves forward to the following Sunday and keeps the time of day; a Sunday returns
            // itself.
            switch (d.DayOfWeek)
            {
                case DayOfWeek.Monday: return d.AddDays(6.0);
                case DayOfWeek.Tuesday: return d.AddDays(5.0);
                case DayOfWeek.Wednesday: return d.AddDays(4.0);
                case DayOfWeek.Thursday: return d.AddDays(3.0);
                case DayOfWeek.Friday: return d.AddDays(2.0);
                case DayOfWeek.Saturday: return d.AddDays(1.0);
                default: return d;
            }
        }

        public static byte[] StreamToArray(System.IO.Stream s)
        {
            // The buffer is sized from Length, so the stream must support Length.
            byte[] br = new byte[s.Length];
            s.Read(br, 0, (int)s.Length);
            return br;
        }
    }

    public static class ArrayConversion<T>
    {
        public static System.Collections.Generic.List<string> ListToStringList(System.Collections.Generic.List<T> list)
        {

            // Each element's ToString is called, so a null element throws NullReferenceException.
            return list.ConvertAll<string>(
                  delegate(T value) { return value.ToString(); });
        }
    }
}
