/*
 * Typed readers for WMI object properties, all built on GetValue. A null object or a null property
 * value gives an empty string, DateTime.MinValue or false instead of throwing. Errors from the
 * property indexer or from conversion propagate unchanged.
 */
using System;
using System.Management;

namespace Cyleno.Retriever.WMI
{
    public static class ManagementObjectExtension
    {
        public static string GetStringValue(this ManagementBaseObject mo, string propertyName)
        {
            object value = GetValue(mo, propertyName);
            if (value == null)
                return String.Empty;
            return value.ToString();
        }

        public static object GetValue(this ManagementBaseObject mo, string propertyName)
        {
            if (mo == null)
                return null;

            object rc;

            try
            {
                rc = mo[propertyName];
            }
            catch (Exception e)
            {
                throw;
            }

            return rc;
        }

        public static DateTime GetDateTimeValue(this ManagementBaseObject mo, string propertyName)
        {
            object value = GetValue(mo, propertyName);
            if (value == null)
                return DateTime.MinValue;

            DateTime rc;
            try
            {
                // Expects the DMTF datetime text that WMI uses; text in any other form throws
                // here.
                rc = ManagementDateTimeConverter.ToDateTime(value.ToString());
            }
            catch (Exception e)
            {
                throw;
            }

            return rc;
        }

        /// <summary>
        /// Takes a ManagementObject rather than the base type, so it cannot be called on embedded
        /// ManagementBaseObject values.
        /// </summary>
        public static bool GetBooleanValue(this ManagementObject mo, string propertyName)
        {
            object value = GetValue(mo, propertyName);
            if (value == null)
                return false;

            bool rc;
            try
            {
                // Convert.ToBoolean accepts a bool, a number (nonzero is true) or the strings
                // "True" and "False"; other values throw.
                rc = Convert.ToBoolean(value);
            }
            catch (Exception e)
            {
                throw;
            }

            return rc;
        }
    }
}
