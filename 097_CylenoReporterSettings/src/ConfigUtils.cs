using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Exceptions;

namespace Cyleno.Reporter.Settings
{
    /// <summary>Represents config common utils </summary>
    public static class ConfigUtils
    {
        /// <summary> Converts source type to target type if it is possible</summary>
        /// <typeparam name="T">Target type</typeparam>
        /// <param name="obj">Source object</param>
        /// <param name="result"> Returns converted object</param>
        /// <returns>Returns converted object</returns>
        public static bool TryCast<T>(object obj, out T result)
        {
            try
            {
                // Conversion targets the underlying type, so int? is handled as int.
                var tType = GetNonNullableType<T>(typeof(T));
                var objType = obj?.GetType();
                // Null succeeds only for reference and Nullable targets, giving null; for a plain
                // value type it fails with default(T).
                if (obj == null)
                {
                    result = default(T);
                    if (typeof(T).IsClass || Nullable.GetUnderlyingType(typeof(T)) != null)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (objType == tType || objType == typeof(T))
                    result = (T)obj;
                else if (tType == typeof(TimeSpan))
                    result = (T)(object)TimeSpan.Parse(Convert.ToString(obj, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                else
                    result = (T)Convert.ChangeType(obj, tType, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                result = default(T);
                return false;
            }

            return true;
        }

        /// <summary> Returns Argument Exception for required parameter </summary>
        /// <param name="key">Missing key</param>
        /// <returns></returns>
        public static Exception ParamException([CallerMemberName]string key = null) => new ArgumentNullException($"Failed to load property '{key}'");

        /// <summary>
        /// Decrypts sql connection string unless it is already unencrypted
        /// </summary>
        /// <param name="rawSqlString">Raw sql string which can be encrypted as won't be in some rare cases</param>
        /// <param name="decodeFunc">Function which used for decryption</param>
        public static string DecodeSqlConnectionString(string rawSqlString, Func<string, string> decodeFunc)
        {
            // Text containing "Database" or "Data Source" is taken as already plain and returned
            // untouched; empty input is also returned as is.
            if (rawSqlString.IsEmpty() || rawSqlString.IndexOf("Database", StringComparison.OrdinalIgnoreCase) != -1 ||
                rawSqlString.IndexOf("Data Source", StringComparison.OrdinalIgnoreCase) != -1)
            {
                return rawSqlString;
            }

            try
            {
                return decodeFunc(rawSqlString);
            }
            catch (Exception e)
            {
                // Decryption failures are wrapped so callers see one settings error with the
                // original as inner exception.
                throw new InvalidServerSettingsException("Database connection settings error. Check connection settings.", e);
            }
        }

        /// <summary>
        /// Hides credentials inside connection string so they won't appear in logs.
        /// </summary>
        /// <param name="connectionString">ConnectionString to mask.</param>
        public static string MaskSqlConnectionString(string connectionString)
        {
            // Replaces only the value after "password=" or "User ID=", keeping its length:
            // "Password=abc;" becomes "Password=***;". Values are taken up to the next space or
            // semicolon.
            return Regex.Replace(connectionString, @"(?<=(password|User\sID)\s*=\s*)[^\s;]+", me => new string('*', me.Value.Length), RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
        }

        /// <summary> Returns underlying type of a closed nullable type, otherwise the type itself </summary>
        internal static Type GetNonNullableType<T>(Type srcType)
        {
            // Open generic Nullable<> is excluded because it has no concrete type argument.
            if (srcType.IsGenericType && !srcType.IsGenericTypeDefinition && srcType.GetGenericTypeDefinition() == typeof(Nullable<>))
                return srcType.GetGenericArguments()[0];
            return srcType;
        }
    }
}
