/*
 * A Newtonsoft.Json enum converter that writes enums via ToString and null as JSON null, and keeps
 * the base class's reading.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Cyleno.Reporter.WebApiService.Converters;

public class JsonEnumConverter : StringEnumConverter
{
    public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
    {
        if (value == null)
        {
            writer.WriteNull();

            return;
        }

        writer.WriteValue(value.ToString());
    }
}
