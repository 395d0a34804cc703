/*
 * Reads a SignatureAlarmId from a GUID string and writes it back in hyphenated D format using the
 * invariant culture.
 */
using System;
using Newtonsoft.Json;
using MelneRio.Agent.LogAnalyzer.Abstractions.Signature;

namespace MelneRio.Agent.LogAnalyzer.Abstractions.Serialization;

public class SignatureAlarmIdJsonConverter : JsonConverter<SignatureAlarmId>
{
    public override SignatureAlarmId ReadJson(JsonReader reader, Type objectType, SignatureAlarmId existingValue, bool hasExistingValue, JsonSerializer serializer)
    {
        // A null or non-string token becomes an empty string, and Guid.Parse then throws a
        // FormatException.
        return new (Guid.Parse((reader.Value as string) ?? ""));
    }

    public override void WriteJson(JsonWriter writer, SignatureAlarmId value, JsonSerializer serializer)
    {
        writer.WriteValue(value.Value.ToString("D", System.Globalization.CultureInfo.InvariantCulture));
    }
}
