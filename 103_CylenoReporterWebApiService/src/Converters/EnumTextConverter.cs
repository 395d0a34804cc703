/*
 * A System.Text.Json converter that reads and writes any enum as its member name instead of its
 * number; reading ignores case, and Enum.Parse throws on a name it doesn't know.
 */
using System;

using System.Text.Json;
using System.Text.Json.Serialization;

namespace Cyleno.Reporter.WebApiService.Converters;

public class EnumTextConverter : JsonConverter<object>
{
    public override bool CanConvert(Type typeToConvert)
    {
        return typeToConvert.IsEnum;
    }

    public override object Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        return Enum.Parse(typeToConvert, reader.GetString(), true);
    }

    public override void Write(Utf8JsonWriter writer, object value, JsonSerializerOptions options)
    {
        writer.WriteStringValue(Enum.GetName(value.GetType(), value));
    }
}
