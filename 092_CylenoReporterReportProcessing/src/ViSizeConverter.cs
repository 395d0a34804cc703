/*
 * Turns byte or kilobyte counts into size text. ConvertSize picks a unit by range and appends a
 * label. The Numeric methods return bare numbers in one fixed unit, formatted with en-US culture
 * so the decimal separator is always a dot. Units are 1024-based.
 */
using System;
using System.Globalization;

namespace Cyleno.Reporter.ReportProcessing
{
   public static class ViSizeConverter
   {
      /// <summary>
      /// A fixed culture gives "1.5" rather than "1,5", whatever the thread culture is.
      /// </summary>
      private static readonly CultureInfo ConvertCulture = new CultureInfo("en-US");

      /// <summary>
      /// The result formats the double through string concatenation, which uses the current thread
      /// culture, not ConvertCulture. Example: 1536 gives 1.5 and then "KB"; there is no space
      /// before the unit, unlike " Bytes".
      /// </summary>
      public static string ConvertSize(long value)
      {
         if (value < 1024)
         {
            return value + " Bytes";
         }
         if (value < 1024 * 1024)
         {
            return Math.Round(value / 1024.0, 3) + "KB";
         }
         // 1024 * 1024 * 1024 is 1073741824, which still fits in int, so the constant does not
         // overflow.
         if (value < 1024 * 1024 * 1024)
         {
            return Math.Round(value / 1024.0 / 1024.0, 3) + "MB"; 
         }

         return Math.Round(value / 1024.0 / 1024.0 / 1024.0, 3) + "GB";
      }

      public static string ConvertSizeNumeric(long value)
      {
         // Values under 1 MiB stay unrounded. For example, 1024 bytes is 2^-20 GB, which rounding
         // to 3 decimals would turn into 0.
         if (value < 1024 * 1024)
         { 
            return (Convert.ToDouble(value) / 1024.0 / 1024.0 / 1024.0).ToString(ConvertCulture);
         }

         return Math.Round(Convert.ToDouble(value) / 1024.0 / 1024.0 / 1024.0, 3).ToString(ConvertCulture);
      }

      public static string ConvertSizeToMegabytesNumeric(long value)
      {
         // Rounded to 3 decimals, so values under about 512 bytes come out as "0".
         return Math.Round(Convert.ToDouble(value) / 1024.0 / 1024.0, 3).ToString(ConvertCulture);
      }

      /// <summary>
      /// The input is kilobytes, so two divisions reach gigabytes. Inputs above 1048576 KB (1 GB)
      /// are rounded to 3 decimals, and smaller ones stay unrounded so they do not become 0.
      /// </summary>
      public static string ConvertSizeKilobytesToGigabytesNumeric(long value)
      {
         if (value > 1024 * 1024)
         {
            return Math.Round(Convert.ToDouble(value) / 1024.0 / 1024.0, 3).ToString(ConvertCulture);
         }

         return (Convert.ToDouble(value) / 1024.0 / 1024.0).ToString(ConvertCulture);
      }

      public static string ConvertSizeToGigabytesNumeric(long value)
      {
         return Math.Round(Convert.ToDouble(value) / 1024.0 / 1024.0 / 1024.0, 3).ToString(ConvertCulture);
      }

      public static string ConvertSizeToKilobytesLong(long val)
      {
         // Integer division truncates, so 1500 gives "1 KB" and 1023 gives "0 KB".
         return (val / 1024) + " KB";
      }
   }
}
