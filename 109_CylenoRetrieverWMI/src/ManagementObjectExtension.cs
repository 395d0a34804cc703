/*
 * Reads WMI object properties and turns failures into defaults. GetValue is the one place that
 * uses the property indexer; the string, DateTime and boolean readers call it and then convert the
 * result. A null object or a non-critical read error makes GetValue return null, which the readers
 * turn into an empty string, DateTime.MinValue or false. Critical ManagementExceptions are
 * rethrown by WMIHelper.ProcessException and escape every reader.
 */
using System;
using System.Management;
using Utilities;

namespace Cyleno.Retriever.WMI
{
    public static class ManagementObjectExtension
    {
        public static string GetStringValue(this ManagementBaseObject mo, string propertyName)
        {
            var value = GetValue(mo, propertyName);
            // A null object and a failed read both arrive here as null, so callers cannot tell
            // them apart from an empty property.
            if (value == null)
                return string.Empty;
            return value.ToString();
        }

        public static object GetValue(this ManagementBaseObject mo, string propertyName)
        {
            if (mo != null)
            {
                try
                {
                    return mo[propertyName];
                }
                catch (Exception e)
                {
                    var l_MoId = string.Empty;
                    var message = string.Format("Failed to get value of {0}", propertyName);
                    // Only a ManagementObject has a Path, so the object's path is added to the
                    // message only in that case; a plain ManagementBaseObject is reported by
                    // property name alone.
                    if (mo is ManagementObject)
                    {
                        l_MoId = ((ManagementObject)mo).Path.ToString();
                    }
                    if (!string.IsNullOrEmpty(l_MoId))
                    {
                        message = string.Format("{0} from {1}", message, l_MoId);
                    }

                    // Logs the failure, then rethrows only critical ManagementExceptions; every
                    // other error falls through to return null.
                    WMIHelper.ProcessException(message, e);
                }
            }
            return null;
        }

        public static DateTime GetDateTimeValue(this ManagementBaseObject mo, string propertyName)
        {
            object l_Value = GetValue(mo, propertyName);
            if (l_Value != null)
            {
                try
                {
                    // Expects the DMTF datetime text WMI uses (yyyymmddHHMMSS.mmmmmmsUUU); any
                    // other text throws and is handled below.
                    return ManagementDateTimeConverter.ToDateTime(l_Value.ToString());
                }
                catch (Exception ee)
                {
                    string l_ClassName = "";
                    try
                    {
                        // Reading the class name is best effort: if it fails, the failure is
                        // swallowed so the warning below is still written.
                        l_ClassName = mo["__CLASS"].ToString();
                    }
                    catch { }
                    var l_DateTimeS = string.Format("Failed to convert value {0} to datetime of {2} for object {1}", l_Value, l_ClassName, propertyName);

                    // Out-of-range values are logged as a one-line warning without the stack
                    // trace; other conversion errors are logged with the exception.
                    if (ee is ArgumentOutOfRangeException)
                    {
                        l_DateTimeS = l_DateTimeS + " because: " + ee.Message;
                        BaseLog.WriteWarn(l_DateTimeS);
                    }
                    else
                    {
                        BaseLog.WriteWarn(l_DateTimeS, ee);
                    }

                }
            }
            else
            {
                BaseLog.WriteError(string.Format("value of datetime property {0} is null", propertyName));
            }
            return DateTime.MinValue;
        }

        public static bool GetBooleanValue(this ManagementObject mo, string propertyName)
        {
            object value = GetValue(mo, propertyName);
            if (value != null)
            {
                try
                {
                    // Convert.ToBoolean accepts bools, numbers (non-zero is true) and the strings
                    // True/False; anything else throws, is logged, and gives false.
                    return Convert.ToBoolean(value);
                }
                catch (Exception e)
                {
                    BaseLog.WriteError(string.Format("Failed to convert value {0} to boolean", value), e);
                }
            }

            return false;
        }
    }
}
