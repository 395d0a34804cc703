/*
 * Produces a text dump of an object's public properties by reflection, recursing into arrays, for
 * diagnostics.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;

namespace CalbeVex
{
    public static class RunHelper
    {
        /// <summary>
        /// Prefixes each element with its index in brackets and formats it with the "--" prefix.
        /// Example: two elements give "[0]--...===[1]--...===".
        /// </summary>
        private static string GetArrayInfo(IEnumerable<object> arr)
        {
            StringBuilder props = new StringBuilder();
            int count = 0;
            foreach (var a in arr)
            {
                props.AppendFormat("[{0}]", count).Append(GetInfo(a, "--"));
                ++count;
            }
            return props.ToString();
        }
        /// <summary>
        /// Writes one "pre Name = value" line per public property, with null values shown as
        /// "[null]", and ends with "===". Any exception is logged and yields "&lt;ERROR&gt;",
        /// including a null r.
        /// </summary>
        public static string GetInfo(object r, string pre = "")
        {
            try
            {
                // Array covariance lets a reference-type array be read as IEnumerable<object>.
                if (r.GetType().IsArray) return GetArrayInfo((IEnumerable<object>)r);
                StringBuilder props = new StringBuilder();
                foreach (var p in r.GetType().GetProperties())
                {
                    // Non-array values are printed with ToString only and are not expanded
                    // further.
                    props.Append(pre).Append(p.Name).Append(" = ").AppendLine((p.GetValue(r, null) ?? "[null]").ToString());
                    if (p.PropertyType.IsArray)
                    {
                        try
                        {
                            var arr = (IEnumerable<object>)p.GetValue(r, null);
                            if (arr != null)
                            {
                                props.Append("[] = ").Append(GetArrayInfo(arr));
                            }
                        }
                        catch (InvalidCastException)
                        {
                            // A long[] cannot be cast to IEnumerable<object>, so this fallback
                            // prints its values separated by spaces.
                            var arr = (IEnumerable<long>)p.GetValue(r, null);
                            if (arr != null)
                            {
                                foreach (var i in arr)
                                {
                                    props.Append(i).Append(" ");
                                }
                            }
                        }

                    }
                }
                props.Append("===");
                return props.ToString();
            }
            catch (Exception e)
            {
                Utilities.BaseLog.WriteInfo("Cannot get object information" + e.Message);
                return "<ERROR>";
            }
        }
    }
}
