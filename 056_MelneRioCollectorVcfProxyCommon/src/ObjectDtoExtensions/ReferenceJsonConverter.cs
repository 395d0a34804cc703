/*
 * Converts Reference values to and from JSON through ReferenceDto. Reading parses the current JSON
 * value, deserializes it as a ReferenceDto and rebuilds the Reference from its class and converted
 * key. Writing converts to a ReferenceDto first.
 */
using Microsoft.Extensions.Logging;
using System.Text.Json;
using System.Text.Json.Serialization;
using MelneRio.Agent.Interface.Dto;
using MelneRio.Collector.Flesh;
using MelneRio.Collector.Vcf.Proxy.Common.Converters;

namespace MelneRio.Collector.Vcf.Proxy.Common.ObjectDtoExtensions;

public class ReferenceJsonConverter : JsonConverter<Reference>
{
    public override Reference? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        using var doc = JsonDocument.ParseValue(ref reader);
        var reference = JsonSerializer.Deserialize<ReferenceDto>(doc);
        return new Reference(reference!.Class, reference.Key.Convert()!);
    }

    public override void Write(Utf8JsonWriter writer, Reference value, JsonSerializerOptions options)
    {
        var reference = value.ConvertToDto(null);
        // The DTO is serialized with default options rather than the ones passed in, then inserted
        // as raw JSON.
        writer.WriteRawValue(JsonSerializer.Serialize(reference));
    }
}
