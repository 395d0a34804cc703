/*
 * Formats byte or kilobyte counts as strings using binary multiples of 1024. ConvertSize picks a
 * unit label and uses the caller's culture. The numeric variants switch the thread to en-US so the
 * decimal separator is a period, then restore the previous culture before returning.
 */
using System;
using System.Globalization;
using System.Threading;

namespace Utilities
{
    public static class VISizeConverter
    {
        public static string ConvertSize(long val)
        {
            string result;

            // Negative values land in this branch. For example, 1536 gives "1.5 KB" and 1048576
            // gives "1 MB", rounded to three decimals.
            if (val < 1024L)
            {
                result = val + " Bytes";
            }
            else if (val >= 1024L && val < 1048576L)
            {
                result = Math.Round(val / 1024.0, 3) + " KB";
            }
            else if (val >= 1048576L && val < 1073741824L)
            {
                result = Math.Round(val / 1024.0 / 1024, 3) + " MB";
            }
            else
            {
                result = Math.Round(val / 1024.0 / 1024 / 1024, 3) + " GB";
            }

            return result;
        }

        public static string ConvertSizeNumeric(long val)
        {
            CultureInfo prevCulture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

            string result = string.Empty;

            // Values below 1 MiB are left unrounded, since rounding to three places would give 0.
            // Small results may print in exponent form; for example, 1024 gives
            // "9.5367431640625E-07".
            if (val < 1048576L)
            {
                result = (Convert.ToDouble(val) / 1024.0 / 1024.0 / 1024.0).ToString();
            }
            else
            {
                result = Math.Round(Convert.ToDouble(val) / 1024.0 / 1024.0 / 1024.0, 3).ToString();
            }

            Thread.CurrentThread.CurrentCulture = prevCulture;
            return result;
        }

        public static string ConvertSizeToMegabytesNumeric(long val)
        {
            CultureInfo prevCulture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

            string result = string.Empty;
            // For example, 1572864 bytes gives "1.5".
            result = Math.Round(Convert.ToDouble(val) / 1024.0 / 1024.0, 3).ToString();

            Thread.CurrentThread.CurrentCulture = prevCulture;
            return result;
        }

        public static string ConvertSizeKilobytesToGigabytesNumeric(long val)
        {
            CultureInfo prevCulture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

            string result = string.Empty;

            // Input is in kilobytes, so 1048576 KB is 1 GiB. Above that the result is rounded; for
            // example, 1572864 gives "1.5".
            if (val > 1048576L)
            {
                result = Math.Round(Convert.ToDouble(val) / 1024.0 / 1024.0, 3).ToString();
            }
            else
            {
                result = (Convert.ToDouble(val) / 1024.0 / 1024.0).ToString();
            }

            Thread.CurrentThread.CurrentCulture = prevCulture;

            return result;
        }

        public static string ConvertSizeToGigabytesNumeric(long val)
        {
            CultureInfo prevCulture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

            string result = string.Empty;

            // The result is rounded to three decimals, so values under 0.0005 GiB give "0".
            result = Math.Round(Convert.ToDouble(val) / 1024.0 / 1024.0 / 1024.0, 3).ToString();

            Thread.CurrentThread.CurrentCulture = prevCulture;
            return result;
        }

        public static string ConvertSizeToKilobytesLong(long val)
        {
            CultureInfo prevCulture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

            // Integer division truncates, so 1535 gives "1 KB".
            string result = (val / 1024L) + " KB";

            Thread.CurrentThread.CurrentCulture = prevCulture;
            return result;
        }
    }
}
