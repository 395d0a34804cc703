/*
 * Extension helpers that turn raw setup property strings into checked values. Each one returns its
 * input or a parsed result, or throws an ArgumentException-family error, so callers can chain them
 * straight onto a property read.
 */
using System;

namespace MelneRio.Analytics.SetupExtension.Auxiliary
{
    internal static class CallbackPropertyExtension
    {
        public static string ThrowIfNullOrEmpty(this string value, string exceptionMessage)
        {
            if (string.IsNullOrEmpty(value))
            {
                throw new ArgumentException(exceptionMessage);
            }

            return value;
        }

        /// <summary>
        /// A null or non-numeric string throws ArgumentOutOfRangeException here, where the overload
        /// below lets int.Parse fail on its own terms.
        /// </summary>
        public static int AsInt(this string value, string exceptionMessage)
        {
            if (!int.TryParse(value, out int result))
            {
                throw new ArgumentOutOfRangeException(exceptionMessage);
            }

            return result;
        }

        public static int AsInt(this string value)
        {
            return int.Parse(value);
        }

        /// <summary>
        /// Null, empty and non-numeric input all give 0.
        /// </summary>
        public static int AsIntOrDefault(this string value)
        {
            if (!int.TryParse(value, out int result))
            {
                return 0;
            }

            return result;
        }

        /// <summary>
        /// Only null or empty falls back to the default. Any other text is true only when it parses
        /// to a non-zero int, so "1" is true while "0", "yes" and "true" are false.
        /// </summary>
        public static bool AsBoolOr(this string value, bool defaultValue)
        {
            if (string.IsNullOrEmpty(value))
            {
                return defaultValue;
            }

            return value.AsIntOrDefault() != 0;
        }

        /// <summary>
        /// The predicate decides validity, and the unchanged value is returned so calls can be
        /// chained.
        /// </summary>
        public static T ThrowIfNotValid<T>(this T value, Predicate<T> validationAction, string exceptionMessage)
        {
            if (!validationAction(value))
            {
                throw new ArgumentException(exceptionMessage);
            }

            return value;
        }
    }
}
