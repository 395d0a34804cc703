using System;
using System.Globalization;

namespace DataSets
{
    /// <summary>
    /// Decides the typed column of a property from its business value's ValueType and converts the
    /// property text to that type.
    /// </summary>
    public static class TypifiedColumnsUtils
    {
        public enum GetDateTimeStatuses
        {
            Success,
            Failed,
            OutOfRange
        }

        // The lowest date the report database's datetime columns hold.
        private static readonly DateTime MinStoredDate = new DateTime(1753, 1, 1);

        /// <summary>
        /// A unit's index in this array is its power of 1024: "KB" at 1 multiplies by 1024, "GB" at
        /// 3 by 1024³.
        /// </summary>
        private static readonly string[] SizeUnits = { "B", "KB", "MB", "GB", "TB", "PB" };

        public static ValueDataTypes GetPropertyDataType(int propertyId)
        {
            // An unknown property id, or a ValueType not listed below, falls to Text. "Int" and
            // "Long" share IntType.
            switch (DataSetViProp.GetProp(propertyId)?.ValueType)
            {
                case "Int":
                case "Long":
                    return ValueDataTypes.IntType;
                case "DateTime":
                    return ValueDataTypes.DateTimeType;
                case "Size":
                    return ValueDataTypes.SizeType;
                default:
                    return ValueDataTypes.Text;
            }
        }

        public static bool GetLongFromString(string value, out long result)
        {
            return long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result);
        }

        public static GetDateTimeStatuses GetDateTimeFromString(string value, out DateTime result)
        {
            if (!DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
                return GetDateTimeStatuses.Failed;

            // A date that parses but falls before MinStoredDate is OutOfRange, not Failed, and
            // result still holds the parsed date.
            return result < MinStoredDate ? GetDateTimeStatuses.OutOfRange : GetDateTimeStatuses.Success;
        }

        /// <summary>Reads "number [unit]" (B, KB, MB, GB, TB, PB, by 1024) as a number of bytes.</summary>
        public static bool GetBytesFromSizeString(string value, out long bytes)
        {
            bytes = 0;
            if (string.IsNullOrWhiteSpace(value))
                return false;

            string text = value.Trim();
            int unitStart = text.Length;
            // Walks back over trailing letters to split off the unit: "1.5 GB" gives unit "GB" and
            // number "1.5 ".
            while (unitStart > 0 && char.IsLetter(text[unitStart - 1]))
                unitStart--;

            // No letters means plain bytes. An unknown unit gives -1 and the call returns false.
            int power = unitStart == text.Length ? 0 : Array.FindIndex(SizeUnits, u => string.Equals(u, text.Substring(unitStart), StringComparison.OrdinalIgnoreCase));
            if (power < 0 || !decimal.TryParse(text.Substring(0, unitStart).Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal number))
                return false;

            try
            {
                for (int i = 0; i < power; i++)
                    number *= 1024;
                // decimal.Round rounds halves to even, so "1.5 KB" is 1536 and "2.5 B" is 2. An
                // overflow in the loop or here returns false with bytes still 0.
                bytes = decimal.ToInt64(decimal.Round(number));
            }
            catch (OverflowException)
            {
                return false;
            }
            return true;
        }
    }
}
