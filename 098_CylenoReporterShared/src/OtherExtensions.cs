using System;
using System.Security.Claims;
using System.Security.Principal;
using Serilog;
using Serilog.Events;

namespace Cyleno.Reporter.Shared
{
    // ReSharper disable UnusedMember.Global
    public static class OtherExtensions
    {
        // main usage is SQL-table ids which are positive integers
        public static int? Less1ToNull(this int val)
        {
            // Zero and negatives both become null, so 0 → null, 1 → 1; callers can treat null as
            // "no row".
            return val >= 1 ? val : (int?)null;
        }

        // main usage is SQL-table ids which are positive integers
        public static int? Less1ToNull(this int? val)
        {
            return val is null or < 1 ? null : val;
        }

        // main usage is SQLite/SQLServer table ids which are >= 0
        public static int? Less0ToNull(this int? val)
        {
            // Unlike Less1ToNull, zero is kept: 0 → 0, -1 → null.
            return val is null or < 0 ? null : val;
        }

        // main usage is SQL-table ids which are positive integers
        public static long? Less1ToNull(this long val)
        {
            return val >= 1 ? val : (long?)null;
        }

        // main usage is SQL-table ids which are positive integers
        public static long? Less1ToNull(this long? val)
        {
            return val is null or < 1 ? null : val;
        }

        // main usage is SQLite/SQLServer table ids which are >= 0
        public static long? Less0ToNull(this long? val)
        {
            return val is null or < 0 ? null : val;
        }

        // This function is needed because 'the highly probable to be disabled logger'
        // may throw an error when trying to format the message. It is very easy to avoid
        // such exceptions, so we cover this corner case.
        public static string IfVerbose(this ILogger logger, Func<string?>? msg)
        {
            // The level check comes before the delegate runs, so a disabled logger never pays for
            // building the message.
            if (!logger.IsEnabled(LogEventLevel.Verbose))
            {
                return string.Empty;
            }

            try
            {
                return msg?.Invoke() ?? string.Empty;
            }
            catch (Exception ex)
            {
                // A failing formatter yields a marker text instead of throwing, so the log call
                // around it still completes.
                return $" error: {ex.Message}";
            }
        }

        public static string? TryGetString(this IIdentity identity, string key)
        {
            if (identity is ClaimsIdentity claimsIdentity)
            {
                // Only the first claim with this type is read; later duplicates are ignored.
                var claim = claimsIdentity.FindFirst(key);
                return claim?.Value;
            }

            return null;
        }

        public static int? TryGetInt(this IIdentity identity, string key)
        {
            if (identity is ClaimsIdentity claimsIdentity)
            {
                var claim = claimsIdentity.FindFirst(key);
                // A missing claim passes null to TryParse, which fails and falls through to null;
                // "12a" or values beyond int range also give null.
                if (int.TryParse(claim?.Value, out var num))
                {
                    return num;
                }
            }

            return null;
        }

        public static Guid? TryGetGuid(this IIdentity identity, string key)
        {
            if (identity is ClaimsIdentity claimsIdentity)
            {
                var claim = claimsIdentity.FindFirst(key);
                if (Guid.TryParse(claim?.Value, out var guid))
                {
                    return guid;
                }
            }

            return null;
        }

        public static Guid? EmptyToNull(this Guid? value)
        {
            // Both null and the all-zero Guid map to null; any other value is returned unchanged.
            return value is {} nonNullValue && nonNullValue != Guid.Empty ? value : null;
        }

        public static TEnum? TryGetEnum<TEnum>(this IIdentity identity, string key)
            where TEnum : struct
        {
            if (identity is not ClaimsIdentity claimsIdentity)
            {
                return null;
            }

            var claim = claimsIdentity.FindFirst(key);
            // Parsing ignores case, and Enum.TryParse also accepts numeric text, so "3" can
            // succeed even when no member has that value.
            if (claim?.Value is not { } value || !Enum.TryParse<TEnum>(value, ignoreCase: true, out var enumVal))
            {
                return null;
            }

            return enumVal;
        }

        public static int ToSecondsInt(this TimeSpan timeSpan)
        {
            // The cast truncates toward zero (1.9 s → 1, -1.9 s → -1). Going through long first
            // lets out-of-range spans clamp to int.MinValue or int.MaxValue instead of wrapping.
            var longSeconds = (long)timeSpan.TotalSeconds;
            if (longSeconds < int.MinValue)
            {
                return int.MinValue;
            }

            if (longSeconds > int.MaxValue)
            {
                return int.MaxValue;
            }

            return (int)longSeconds;
        }
    }
}
