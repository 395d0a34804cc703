/*
 * Converts objects to JSON text or tokens and reads typed values out of JSON objects without
 * throwing. ToJson and ToJToken turn IRecord and IObject values into JObjects keyed by field name,
 * recursing into nested objects, and return failures as "Error: " text. The readers take a JObject
 * and a property name and look the property up ignoring case. They give null or false when the
 * token is not an object, when the property is missing or not a plain value, or when the text
 * can't be converted. Blank and "N/A" values count as absent, while other failed conversions in
 * the typed readers are logged as warnings.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using MelneRio.Collector;
using Cyleno.StructuredLogging;

namespace Collector.ExtPlatform.Extensions
{
    internal static class JsonExtensions
    {
        private static readonly Serilog.ILogger Log = LogProvider.GetLogger();

        #region General
        /// <summary>
        /// A null value gives an empty string. Records and objects go through ToJToken first so the
        /// output is keyed by field name, and any serialization exception becomes "Error: " plus
        /// its message in place of JSON.
        /// </summary>
        public static string ToJson(this object value, Formatting formatting = Formatting.Indented)
        {
            if (value == null)
                return string.Empty;

            try
            {
                if (value is IRecord || value is IObject)
                    value = value.ToJToken(); // for sorting by field

                return JsonConvert.SerializeObject(value, formatting);
            }
            catch (Exception ex)
            {
                return "Error: " + ex.Message;
            }
        }

        /// <summary>
        /// The null case relies on the implicit string-to-JToken conversion, so it returns an empty
        /// string value, not null.
        /// </summary>
        public static JToken ToJToken(this object value)
        {
            if (value == null)
                return string.Empty;

            try
            {
                if (value is IRecord || value is IObject) // sorting by Field instead of Object name
                {
                    JObject jobj = new JObject();
                    // Records and objects are enumerated as their fields. A nested IObject is
                    // converted recursively, other non-null values go through JToken.FromObject,
                    // and null becomes the string "NULL". Two fields with the same name make
                    // JObject.Add throw, which ends in the error token below.
                    foreach (IField field in (IEnumerable)value)
                    {
                        IObject obj = field.Value as IObject;
                        if (obj != null)
                            jobj.Add(field.Name, obj.ToJToken());
                        else
                            jobj.Add(field.Name, field.Value != null ? JToken.FromObject(field.Value) : new JValue("NULL"));
                    }

                    return jobj;
                }
                else
                {
                    return JToken.FromObject(value);
                }
            }
            catch (Exception ex)
            {
                return "Error: " + ex.Message;
            }
        }
        #endregion

        #region Get values
        /// <summary>
        /// Returns the named property's token whatever its kind, matched ignoring case. A missing
        /// property gives null, and a non-object token also gives null after Debug.Fail, which acts
        /// only in debug builds.
        /// </summary>
        public static JToken ToSubObjectSafe(this JToken token, string propName)
        {
            if (!(token is JObject jObj))
            {
                Debug.Fail("Invalid token: " + token);
                return null;
            }

            var jValue = jObj.Property(propName, StringComparison.OrdinalIgnoreCase)?.Value;
            return jValue;
        }

        // val with [not null, be string] only!
        public static bool TryGetString(this JToken token, string propName, out string result)
        {
            result = null;
            var jObj = token as JObject;
            if (jObj is null)
            {
                Debug.Fail("Invalid token: " + token);
                return false;
            }

            // A property that is missing or that holds an object or array fails here, since only a
            // JValue passes the cast.
            var jValue = jObj.Property(propName, StringComparison.OrdinalIgnoreCase)?.Value as JValue;
            if (jValue is null)
            {
                Debug.Fail("Invalid token: " + token);
                return false;
            }
            // Value<string> converts the scalar to text, so the number 5 yields "5" and the method
            // still returns true.
            result = jValue.Value<string>();
            return true;
        }

        public static string ToStringSafe(this JToken token, string propName)
        {
            if (!token.TryGetString(propName, out var result))
                return null;

            return result;
        }

        /// <summary>
        /// Unlike ToEnumSafe, the name match here ignores case, so "active" parses to a member
        /// named Active. A missing string or a failed parse returns false.
        /// </summary>
        public static bool TryGetStringEnum<TEnum>(this JToken token, string propName, out TEnum result) where TEnum : struct
        {
            result = default;
            return token.TryGetString(propName, out var enumStr) && Enum.TryParse(enumStr, true, out result);
        }

        public static JArray ToArraySafe(this JToken token, string propName)
        {
            if (!(token is JObject jObj))
            {
                Debug.Fail("Invalid token: " + token);
                return null;
            }

            var jValue = jObj.Property(propName, StringComparison.OrdinalIgnoreCase)?.Value;
            if (!(jValue is JArray array))
            {
                return null;
            }

            return array;
        }

        /// <summary>
        /// A missing property gives null, and a JSON boolean is returned directly. Text goes
        /// through bool.TryParse, which ignores case, so "TRUE" gives true. Blank or "N/A" text
        /// returns null quietly, while "yes" or the number 1 returns null after a warning.
        /// </summary>
        public static bool? ToBoolSafe(this JToken token, string propName)
        {
            if (!(token is JObject jObj))
            {
                Debug.Fail("Invalid token: " + token);
                return default;
            }

            if (!(jObj.Property(propName, StringComparison.OrdinalIgnoreCase)?.Value is JValue jValue))
            {
                return default;
            }
            string valStr = null;
            try
            {
                object val = jValue.Value;
                if (val is bool b)
                    return b;

                valStr = jValue.Value<string>(); // val with not null, be string!
                if (string.IsNullOrWhiteSpace(valStr) || valStr.EqualsOrdinal("N/A"))
                    return default;

                if (bool.TryParse(valStr, out var result))
                    return result;
            }
            catch (Exception)
            {
                Debug.Fail("Invalid json value: " + jValue.Value);
            }
            // The warning names the property that holds token, taken from its parent JProperty,
            // and not propName. For a root object that name is empty.
            Log.Warn($"Failed to cast {(token.Parent as JProperty)?.Name}: '{valStr}' to bool");
            return default;
        }

        public static int? ToIntSafe(this JToken token, string propName)
        {
            if (!(token is JObject jObj))
            {
                Debug.Fail("Invalid token: " + token);
                return default;
            }

            if (!(jObj.Property(propName, StringComparison.OrdinalIgnoreCase)?.Value is JValue jValue))
            {
                return default;
            }
            string valStr = null;
            try
            {
                object val = jValue.Value;

                // Json.NET keeps parsed integers as long, so this branch usually does not match. A
                // value such as 42 arrives through the text path as "42", and numbers beyond the
                // int range fail TryParse and are logged.
                if (val is int b)
                    return b;

                valStr = jValue.Value<string>(); // val with not null, be string! 
                if (string.IsNullOrWhiteSpace(valStr) || valStr.EqualsOrdinal("N/A"))
                    return default;

                if (int.TryParse(valStr, out var result))
                    return result;
            }
            catch (Exception)
            {
                Debug.Fail("Invalid json value: " + jValue.Value);
            }
            Log.Warn($"Failed to cast {(token.Parent as JProperty)?.Name}: '{valStr}' to int");
            return default;
        }

        public static Version ToVersionSafe(this JToken token, string propName)
        {
            if (!(token is JObject jObj))
            {
                Debug.Fail("Invalid token: " + token);
                return null;
            }

            if (!(jObj.Property(propName, StringComparison.OrdinalIgnoreCase)?.Value is JValue jValue))
            {
                return null;
            }
            string valStr = jValue.Value<string>(); // val with not null, be string! 
            try
            {
                if (string.IsNullOrWhiteSpace(valStr) || valStr.EqualsOrdinal("N/A"))
                    return default;

                // Version.TryParse needs two to four numeric parts, so "1.2" gives 1.2, while "1"
                // or "v1.2" is logged and returns null.
                if (Version.TryParse(valStr, out var result))
                    return result;
            }
            catch (Exception)
            {
                Debug.Fail("Invalid json value: " + jValue.Value);
            }
            Log.Warn($"Failed to cast {(token.Parent as JProperty)?.Name}: '{valStr}' to Version");
            return null;
        }

        public static TEnum? ToEnumSafe<TEnum>(this JToken token, string propName) where TEnum : struct
        {
            if (!(token is JObject jObj))
            {
                Debug.Fail("Invalid token: " + token);
                return default;
            }

            if (!(jObj.Property(propName, StringComparison.OrdinalIgnoreCase)?.Value is JValue jValue))
            {
                return default;
            }
            string valStr = null;
            try
            {
                object val = jValue.Value;
                // A boxed enum value is returned directly. Text is parsed case-sensitively, unlike
                // TryGetStringEnum, and a numeric string such as "7" parses to that number even if
                // no member has it.
                if (val is TEnum enumVal)
                    return enumVal;

                valStr = jValue.Value<string>(); // val with not null, be string!
                if (string.IsNullOrWhiteSpace(valStr) || valStr.EqualsOrdinal("N/A"))
                    return null;

                if (Enum.TryParse<TEnum>(valStr, out var result))
                    return result;
            }
            catch (Exception)
            {
                Debug.Fail("Invalid json value: " + jValue.Value);
            }
            Log.Warn($"Failed to cast {(token.Parent as JProperty)?.Name}: '{valStr}' to {typeof(TEnum).Name}");
            return null;
        }

        public static long? ToLongSafe(this JToken token, string propName)
        {
            if (!(token is JObject jObj))
            {
                Debug.Fail("Invalid token: " + token);
                return default;
            }

            if (!(jObj.Property(propName, StringComparison.OrdinalIgnoreCase)?.Value is JValue jValue))
            {
                return default;
            }
            string valStr = null;
            try
            {
                object val = jValue.Value;

                // Json.NET holds integer values as long, so ordinary JSON numbers return here
                // without text parsing.
                if (val is long b)
                    return b;

                valStr = jValue.Value<string>(); // val with not null, be string!
                if (string.IsNullOrWhiteSpace(valStr) || valStr.EqualsOrdinal("N/A"))
                    return default;

                if (long.TryParse(valStr, out var result))
                    return result;
            }
            catch (Exception)
            {
                Debug.Fail("Invalid json value: " + jValue.Value);
            }
            Log.Warn($"Failed to cast {(token.Parent as JProperty)?.Name}: '{valStr}' to long");
            return default;
        }

        public static DateTime? ToDateTimeSafe(this JToken token, string propName)
        {
            if (!(token is JObject jObj))
            {
                Debug.Fail("Invalid token: " + token);
                return default;
            }

            if (!(jObj.Property(propName, StringComparison.OrdinalIgnoreCase)?.Value is JValue jValue))
            {
                return default;
            }

            string valStr = jValue.Value<string>(); // val with not null, be string!
            if (string.IsNullOrWhiteSpace(valStr) || valStr.EqualsOrdinal("N/A"))
                return default;

            // Parsing tries the invariant culture, then the current culture, then DateTimeOffset
            // in the same order, converting an offset result to UTC; the first success wins. When
            // all four fail, the method logs, trips Debug.Fail and returns null.
            if (DateTime.TryParse(valStr, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out var result))
                return result;

            if (DateTime.TryParse(valStr, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out result))
                return result;

            if (DateTimeOffset.TryParse(valStr, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces,
                out var resultOffset))
                return resultOffset.UtcDateTime;

            if (DateTimeOffset.TryParse(valStr, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces,
                out resultOffset))
                return resultOffset.UtcDateTime;

            Log.Warn($"Failed to cast {(token.Parent as JProperty)?.Name}: '{valStr}' to DateTime");
            Debug.Fail("Invalid json value: " + jValue.Value);
            return default;
        }
        #endregion
    }
}
