/*
 * Reads and writes a SignatureVariableName as its plain string Value.
 */
using System;
using Newtonsoft.Json;
using MelneRio.Agent.LogAnalyzer.Abstractions.Signature;

namespace MelneRio.Agent.LogAnalyzer.Abstractions.Serialization;

public class SignatureVariableNameJsonConverter : JsonConverter<SignatureVariableName>
{
    public override SignatureVariableName ReadJson(JsonReader reader, Type objectType, SignatureVariableName existingValue, bool hasExistingValue, JsonSerializer serializer)
    {
        // A null or non-string token yields a name holding an empty string, not a failure.
        return new ((reader.Value as string) ?? string.Empty);
    }

    public override void WriteJson(JsonWriter writer, SignatureVariableName value, JsonSerializer serializer)
    {
        writer.WriteValue(value.Value);
    }
}
