/*
 * Culture-fixed parsing and formatting helpers. Numbers are parsed and printed with UsedCulture,
 * which starts as the invariant culture but is a public writable field, while file-name stamps and
 * display strings use the current culture. Dates become SQL literals in two forms: a typed
 * DATE/TIMESTAMP form in the invariant culture, or a bare quoted "inner" form in UsedCulture.
 * Doubles become fractions either by a continued-fraction search (ToFraction(double)) or by
 * scaling to a power of ten and cancelling the common divisor (ToFraction(double, int) through
 * Reduction). No state is shared beyond UsedCulture, and no call order is required.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Utilities.Conversion
{
    public static class Converter
    {
        /// <summary>
        /// Any caller can write this; a new value changes every number parse and format here and
        /// the inner SQL literals, for the whole process.
        /// </summary>
        public static CultureInfo UsedCulture = CultureInfo.InvariantCulture;

        /// <summary>
        /// Only surrounding whitespace is accepted and no sign, so ToByte(" 7 ") gives 7 while "+7"
        /// and "-7" fail.
        /// </summary>
        public const NumberStyles UnsignedInt =
            NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite;

        public const NumberStyles SignedInt =
            NumberStyles.Integer;

        /// <summary>
        /// No thousands separators or exponent are allowed, so "1,000" and "1e3" fail, while " -2.5
        /// " parses to -2.5.
        /// </summary>
        public const NumberStyles Float =
            NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite |
            NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint;

        public static string SingleQuoted(string value)
        {
            // Doubles each inner quote and wraps the text in quotes: O'Neil becomes 'O''Neil', and
            // null becomes ''.
            return "'" + ((value == null) ? string.Empty : value.Replace("'", "''")) + "'";
        }

        //Identical to the above with addition of EOL replacement
        public static string ReportStringValue(string value)
        {
            // Each CR and LF becomes a space after quoting, so a CRLF pair turns into two spaces
            // and the value stays on one line.
            return SingleQuoted(value).Replace('\n', ' ').Replace('\r', ' ');
        }

        public static byte ToByte(string value)
        {
            return Byte.Parse(value, UnsignedInt, UsedCulture);
        }

        public static short ToShort(string value)
        {
            return short.Parse(value, SignedInt, UsedCulture);
        }

        public static int ToInt(string value)
        {
            return int.Parse(value, SignedInt, UsedCulture);
        }

        public static long ToLong(string value)
        {
            return long.Parse(value, SignedInt, UsedCulture);
        }

        public static long ToLongDef0(object value)
        {
            // Null and DBNull both give 0, so a nullable database field can be passed straight in;
            // any other value goes through Convert.ToInt64, which rounds a double to the nearest
            // whole number with ties to even and throws on non-numeric text.
            if (value != null && value != DBNull.Value)
            {
                return Convert.ToInt64(value);
            }
            return 0;
        }

        public static double ToDouble(string value)
        {
            return Double.Parse(value, Float, UsedCulture);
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
        /// The "inner" formats use UsedCulture, while ToSqlDate and ToSqlDateTime use the
        /// invariant culture.
        /// </summary>
        public static string ToInnerSqlDate(DateTime value)
        {
            return "'" + value.ToString("yyyy-MM-dd", UsedCulture) + "'";
        }

        public static string ToInnerSqlDateTime(DateTime value)
        {
            return "'" + value.ToString("yyyy-MM-dd HH:mm:ss", UsedCulture) + "'";
        }

        /// <summary>
        /// Функция преобразует дату в строку формата, пригодного для использования в именах файлов
        /// </summary>
        /// <param name="value">Дата без времени</param>
        public static string ToDateInFileName(DateTime value)
        {
            // Two digits each for year, month and day with no separators, a form that fits in a
            // file name.
            return value.ToString("yyMMdd", CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Функция преобразует дату в строку формата, пригодного для использования в именах файлов
        /// </summary>
        /// <param name="value">Дата и время</param>
        public static string ToDateTimeInFileName(DateTime value)
        {
            return value.ToString("yyMMdd_HHmmss", CultureInfo.CurrentCulture);
        }

        public static string ToSqlDate(DateTime value)
        {
            // Typed literal DATE 'yyyy-MM-dd', always formatted in the invariant culture whatever
            // UsedCulture holds.
            return "DATE '" + value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "'";
        }

        public static string ToSqlDate(DateTime value, bool isInnerSql)
        {
            // isInnerSql true picks the bare quoted form built with UsedCulture; false picks the
            // DATE-prefixed invariant form.
            return !isInnerSql ? ToSqlDate(value) : ToInnerSqlDate(value);
        }

        public static string ToSqlDateTime(DateTime value)
        {
            return "TIMESTAMP '" + value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
        }

        public static string ToSqlDateTime(DateTime value, bool isInnerSql)
        {
            // Same choice as ToSqlDate: inner gives a bare quoted timestamp, otherwise the
            // TIMESTAMP-prefixed form.
            return !isInnerSql ? ToSqlDateTime(value) : ToInnerSqlDateTime(value);
        }

        public static double FractionalToDouble(string value)
        {
            var retVal = 0.0d;
            // Accepts only digits, a slash and digits with nothing around them; "3/4" gives 0.75.
            var regionRegExp = new Regex(@"^(?<fst>\d*)/(?<snd>\d*)$");

            var matches = regionRegExp.Matches(value);

            // Input not of that form has no match, so matches[0] throws
            // ArgumentOutOfRangeException before the check below is reached.
            var fst = matches[0].Groups["fst"].Value;
            var snd = matches[0].Groups["snd"].Value;

            // An empty side or a zero denominator throws ArgumentException: "3/", "/4" and "3/0"
            // all fail.
            if (!string.IsNullOrEmpty(fst) && !string.IsNullOrEmpty(snd) && ToLong(snd) != 0)
            {
                retVal = ToDouble(fst) / ToDouble(snd);
            }
            else
            {
                throw new ArgumentException("Input value was incorrect: " + value);
            }
            return retVal;
        }

        public static double Round(double value, int digits)
        {
            // AwayFromZero makes 2.5 round to 3 and -2.5 to -3, where the default to-even rule
            // would give 2 and -2.
            return Math.Round(value, digits, MidpointRounding.AwayFromZero);
        }

        public static double Round(double value)
        {
            return Math.Round(value, MidpointRounding.AwayFromZero);
        }

        public static DateTime MSec1Jan1970ToDateTime(long time)
        {
            var d = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            // The epoch start is marked Utc, so the result is a UTC time; a negative count gives a
            // time before the epoch.
            return d.AddMilliseconds(time);
        }

        public static string ToFraction(double value)
        {
            const double epsilon = 1.0842021724855044e-19d;
            if (double.IsNaN(value))
            {
                // NaN and the infinities come back as the current culture's symbols instead of a
                // fraction.
                return CultureInfo.CurrentCulture.NumberFormat.NaNSymbol;
            }

            if (double.IsNegativeInfinity(value))
            {
                return CultureInfo.CurrentCulture.NumberFormat.NegativeInfinitySymbol;
            }

            if (double.IsPositiveInfinity(value))
            {
                return CultureInfo.CurrentCulture.NumberFormat.PositiveInfinitySymbol;
            }

            if (value.Equals(0.0d))
            {
                // Zero gives "0" rather than "0/1"; other whole numbers come out over 1, so 2.0
                // gives "2/1".
                return "0";
            }

            // Values beyond the long range throw OverflowException, since the numerator is kept in
            // a long; magnitudes below epsilon throw ArithmeticException.
            if (value > long.MaxValue)
            {
                throw new OverflowException(string.Format("Double {0} too large", value));
            }
            if (value < long.MinValue)
            {
                throw new OverflowException(string.Format("Double {0} too small", value));
            }
            if (-epsilon < value && value < epsilon)
            {
                throw new ArithmeticException(string.Format("Double {0} cannot be represented", value));
            }

            // The sign is removed here and put back on the numerator only, so -0.75 gives "-3/4".
            var s = Math.Sign(value);
            value = Math.Abs(value);
            var numerator = (long)value;
            double nume1 = 1;
            double denom1 = 0;
            // nume1 holds the current convergent's denominator and denom1 the one before it;
            // decimal_part carries the continued-fraction remainder.
            double decimal_part = value;
            var limit = 594;
            const double ero = 0.00000000001;
            // Stops when the remainder is whole or numerator/nume1 is within 1e-11 of value. For
            // 0.75 the remainder becomes 1/0.75 = 1.333, giving 1/1; then 1/0.333 = 3 gives nume1
            // = 3·1 + 1 = 4 and numerator = round(0.75·4) = 3, an exact match, so the result is
            // "3/4".
            while (decimal_part != Math.Floor(decimal_part) && Math.Abs((double)value - numerator / nume1) > ero)
            {
                decimal_part = 1 / (decimal_part - Math.Floor(decimal_part));
                var tmp_var = nume1;
                nume1 = Math.Floor(decimal_part) * nume1 + denom1;
                // Adding 0.5 before the cast rounds value·nume1 to the nearest whole numerator.
                numerator = (long)(value * nume1 + 0.5);
                denom1 = tmp_var;
                // Caps the search: the break fires once limit has counted down past zero, and the
                // loop ends with the last convergent computed.
                if (limit-- < 0)
                {
                    break;
                }
            }
            return string.Format(CultureInfo.CurrentCulture.NumberFormat, "{0}/{1}", numerator * s, (long)nume1);
        }

        /// <summary>
        /// Cancels the greatest common divisor found by Euclid's algorithm: for 75/100 the
        /// remainders run 75, 25, 0, so both parts are divided by 25 to give 3/4. denom must be
        /// nonzero; a num of 0 gives 0/1.
        /// </summary>
        public static void Reduction(ref long num, ref long denom)
        {
            var n = Math.Abs(num);
            var d = denom;
            // Equal to n % d; the search uses the absolute numerator, and the sign of num survives
            // in the division below.
            var rem = n - d * (n / d);

            while (rem != 0)
            {
                n = d;
                d = rem;
                rem = n - d * (n / d);
            }
            if (d != 1)
            {
                num = num / d;
                denom = denom / d;
            }
        }

        /// <summary>
        /// Scales value to digits decimal places and reduces: 0.75 with 2 digits is 75/100, then
        /// 3/4; digits 0 or less keeps the denominator at 1.
        /// </summary>
        public static string ToFraction(double value, int digits)
        {
            long denominator = 1;
            for (var i = 0; i < digits; i++)
            {
                denominator *= 10;
            }
            // Math.Round here uses the default to-even rule, unlike Round above, so 0.125 with 2
            // digits gives 12/100, which reduces to 3/25.
            var numerator = (long)Math.Round(value * denominator);
            Reduction(ref numerator, ref denominator);

            return string.Format(CultureInfo.CurrentCulture.NumberFormat, "{0}/{1}", numerator, denominator);
        }

        public static DateTime DateToUtc(DateTime zoneTime)
        {
            // Converts using the machine's local time zone through the TimeZone class.
            return TimeZone.CurrentTimeZone.ToUniversalTime(zoneTime);
        }

        public static DateTime UtcToDate(DateTime utcTime)
        {
            return TimeZone.CurrentTimeZone.ToLocalTime(utcTime);
        }

        public static string UtcToString(DateTime utcTime, int zoneIndex)
        {
            // zoneIndex -1 prints the given time unchanged with the culture's general pattern; any
            // other value converts to local time and appends the offset from UTC.
            if (zoneIndex == -1)
            {
                return string.Format(CultureInfo.CurrentCulture, "{0:g}", utcTime);
            }

            var d = UtcToDate(utcTime);
            // shift is local minus UTC; the sign comes from the total minutes and hours and
            // minutes are printed as absolute values, so a -5:30 offset shows as "(UTC-05:30)"
            // with the culture's time separator.
            var shift = d - utcTime;
            return string.Format(CultureInfo.CurrentCulture,
                                 "{0:g} (UTC{1}{2:00}{3}{4:00})", d, (shift.TotalMinutes) < 0 ? '-' : '+',
                                 Math.Abs(shift.Hours), CultureInfo.CurrentCulture.DateTimeFormat.TimeSeparator,
                                 Math.Abs(shift.Minutes));
        }

        public static string ToShortDateString(DateTime utcTime, int zoneIndex)
        {
            // Only zoneIndex -1 is handled; any other value throws NotSupportedException.
            if (zoneIndex == -1)
            {
                return string.Format(CultureInfo.CurrentCulture, "{0:d}", utcTime);
            }
            throw new NotSupportedException();
        }

        public static string ToShortTimeString(TimeSpan time)
        {
            // Adding the span to DateTime.MinValue lets the short time pattern format it; whole
            // days are dropped from the output, so 25 hours shows as one o'clock in the culture's
            // form.
            return string.Format(CultureInfo.CurrentCulture, "{0:t}", DateTime.MinValue.Add(time));
        }

        public static string ToHourMinutesString(TimeSpan time)
        {
            // Days are dropped here too: 1 day, 2 hours and 5 minutes gives "02:05".
            return string.Format(CultureInfo.CurrentCulture, "{0:D2}:{1:D2}", time.Hours, time.Minutes);
        }

        /// <summary>
        /// Converts specified date to string with format "Date(YYYY, MM, DD)"
        /// </summary>
        /// <param name="value">date to convert</param>
        /// <returns>"Date(YYYY, MM, DD)"</returns>
        public static string ToReportDate(DateTime value)
        {
            return "Date(" + value.ToString("yyyy, MM, dd", CultureInfo.CurrentCulture) + ")";
        }

        public static string PlacePartToString(double part)
        {
            // Matches part against 1/2 to 1/6 at five decimal places: 0.33333 gives "1/3", while
            // 0.4 or 1/7 gives an empty string.
            for (var i = 2; i <= 6; i++)
            {
                if (Math.Round(part, 5, MidpointRounding.AwayFromZero)
                    ==
                    Math.Round(1 / (double)i, 5, MidpointRounding.AwayFromZero))
                {
                    return "1/" + i;
                }
            }
            return string.Empty;
        }

        public static double StringToPlacePart(string str)
        {
            // Inverse of PlacePartToString: skips the first two characters ("1/") and returns 1/n
            // rounded to five places, so "1/4" gives 0.25 and "1/3" gives 0.33333.
            return Math.Round(1 / (double)int.Parse(str.Substring(2, str.Length - 2)), 5, MidpointRounding.AwayFromZero);
        }

        public static string ReplaceSpecSymbol(string str)
        {
            // Tabs and line feeds become spaces; carriage returns are kept.
            return str.Replace((char)0x09, ' ').Replace((char)0x0A, ' ');
        }

        public static DateTime LastDayOfMonth(DateTime d)
        {
            var y = d.Year;
            var m = d.Month;
            // The time of day is dropped from the result.
            return new DateTime(y, m, DateTime.DaysInMonth(y, m));
        }

        public static DateTime LastDayOfBiWeekly(DateTime d)
        {
            var y = d.Year;
            var m = d.Month;
            // Days 1 to 14 map to the 14th and later days to the month's last day; the time of day
            // is dropped.
            return new DateTime(y, m, d.Day <= 14 ? 14 : DateTime.DaysInMonth(y, m));
        }

        public static DateTime LastDayOfWeek(DateTime d)
        {
            // Weeks end on Sunday here: a Monday moves ahead 6 days and a Sunday comes back
            // unchanged; the time of day is kept.
            switch (d.DayOfWeek)
            {
                case DayOfWeek.Monday:
                    return d.AddDays(6);

                case DayOfWeek.Tuesday:
                    return d.AddDays(5);

                case DayOfWeek.Wednesday:
                    return d.AddDays(4);

                case DayOfWeek.Thursday:
                    return d.AddDays(3);

                case DayOfWeek.Friday:
                    return d.AddDays(2);

                case DayOfWeek.Saturday:
                    return d.AddDays(1);

                default:
                    return d;
            }
        }

        public static byte[] StreamToArray(System.IO.Stream s)
        {
            // The buffer is sized from Length, so the stream must report one, and it is filled by
            // a single Read from the current position.
            var buff = new byte[s.Length];
            s.Read(buff, 0, (int)s.Length);
            return buff;
        }
    }
}
