/*
 * Reads and writes nodes typed by the interface T, choosing the concrete class on read from the
 * node's NodeType property. Reading buffers the object into a JObject and finds the NodeType key
 * case-insensitively. It then picks a matching class from the project assemblies, creates it with
 * its default constructor and populates it. Writing emits each contract property of the runtime
 * type by hand.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using MelneRio.Agent.LogAnalyzer.Abstractions.Extensions;
using MelneRio.Agent.LogAnalyzer.Abstractions.Signature;

namespace MelneRio.Agent.LogAnalyzer.Abstractions.Serialization;
public class SignatureNodeJsonConverter<T> : JsonConverter<T>
    where T : ISignatureNodeType
{
    /// <summary>
    /// Built once per converter instance by scanning the loaded project assemblies, so assemblies
    /// loaded later are not seen.
    /// </summary>
    private readonly IEnumerable<Type> _types = MelneRio.Agent.LogAnalyzer.Abstractions.Extensions.AssemblyExtensions.GetDerivedTypes<T>(Constants.ProjectAssembliesNamePrefix);

    public override T ReadJson(JsonReader reader, Type objectType, T existingValue, bool hasExistingValue, JsonSerializer serializer)
    {
        if (reader.TokenType != JsonToken.StartObject)
            throw new JsonException();

        var item = JObject.Load(reader);

        if (!item.TryGetValue(nameof(ISignatureNodeType.NodeType), StringComparison.OrdinalIgnoreCase, out var typeProperty))
            throw new JsonException();

        // Matches by type-name prefix, case-sensitively. When the value prefixes several class
        // names, the first one in _types wins.
        var type = _types.FirstOrDefault(x => x.Name.StartsWith(typeProperty.Value<string>())) ?? throw new JsonException();

        var contract = (JsonObjectContract) serializer.ContractResolver.ResolveContract(type);

        // The chosen class needs a default constructor, otherwise reading throws.
        var instance = contract.DefaultCreator?.Invoke() ?? throw new JsonException();

        // Populates from the buffered JObject, so every property, NodeType included, is read with
        // this serializer's settings.
        serializer.Populate(item.CreateReader(), instance); 

        return (T) instance;
    }

    public override void WriteJson(JsonWriter writer, T value, JsonSerializer serializer)
    {
        if (value is null)
        {
            writer.WriteNull();
            return;
        }

        var contract = (JsonObjectContract) serializer.ContractResolver.ResolveContract(value.GetType());
        writer.WriteStartObject();

        foreach (var property in contract.Properties)
        {
            if (property.PropertyName is null || property.ValueProvider is null)
                continue;

            var getter = property.ValueProvider.GetValue(value);

            // Null values are skipped only when the serializer ignores nulls; otherwise an
            // explicit null is written.
            if (serializer.NullValueHandling == NullValueHandling.Ignore && getter is null)
                continue;

            writer.WritePropertyName(property.PropertyName);
            serializer.Serialize(writer, getter);
        }

        writer.WriteEndObject();
    }
}
