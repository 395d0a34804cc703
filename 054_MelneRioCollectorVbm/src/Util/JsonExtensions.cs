/*
 * Turns any value into JSON text for display. IRecord and IObject values are expanded field by
 * field into a JObject, and everything else goes to Json.NET directly. Failures come back as
 * "Error: ..." text instead of exceptions, and null becomes an empty string.
 */
using System;
using System.Collections;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MelneRio.Collector.Vbm.Util;

internal static class JsonExtensions
{
    public static string ToJson(this object value, Formatting formatting = Formatting.Indented)
    {
        if (value == null)
        {
            return string.Empty;
        }

        try
        {
            if (value is IRecord || value is IObject)
            {
                value = ToJToken(value);
            }

            return JsonConvert.SerializeObject(value, formatting);
        }
        catch (Exception ex)
        {
            return "Error: " + ex.Message;
        }
    }

    public static JToken ToJToken(this object value)
    {
        // Only to print IRecord. ToString() does not show record's contents ¯\_(ツ)_/¯
        if (value == null)
        {
            // Null becomes an empty JSON string value through JToken's implicit conversion from
            // string.
            return string.Empty;
        }

        try
        {
            if (value is IRecord || value is IObject)
            {
                var result = new JObject();
                // Each item is read as an IField. Nested IObject values recurse, and null values
                // become the text "NULL". A repeated field name makes JObject.Add throw, which
                // ends as an "Error: ..." token.
                foreach (IField field in (IEnumerable)value)
                {
                    if (field.Value is IObject complexVal)
                    {
                        result.Add(field.Name, ToJToken(complexVal));
                    }
                    else
                    {
                        result.Add(field.Name, field.Value != null ? JToken.FromObject(field.Value) : "NULL");
                    }
                }

                return result;
            }

            return JToken.FromObject(value);
        }
        catch (Exception ex)
        {
            return "Error: " + ex.Message;
        }
    }
}
