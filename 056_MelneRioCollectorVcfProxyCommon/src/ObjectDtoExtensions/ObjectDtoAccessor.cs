/*
 * Stores any value in an ObjectDto as JSON text plus a type name, and restores it. Both directions
 * share serializer options that add ReferenceJsonConverter for Reference values. SetValue records
 * the runtime type: a full name for types from the assembly that holds Int32, and an
 * assembly-qualified name otherwise. GetValue resolves that name with Type.GetType and
 * deserializes into it.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using MelneRio.Agent.Interface.Dto;
using MelneRio.Collector.Flesh;

namespace MelneRio.Collector.Vcf.Proxy.Common.ObjectDtoExtensions;

public static class ObjectDtoAccessor
{
    private static readonly Lazy<JsonSerializerOptions> SerializerOptions = new (()=>new()
    {
        Converters = {new ReferenceJsonConverter()}
    });
    public static object? GetValue(this ObjectDto? dto)
    {
        if (dto == null)
            return null;
        
        var type = Type.GetType(dto.ObjectType);

        if (type == null)
            throw new InvalidOperationException($"Failed to get target type '{dto.ObjectType}'");
        
        var instance = JsonSerializer.Deserialize(dto.SerializedValue, type, SerializerOptions.Value);
        // A null result is accepted only when the stored text is literally null, which is what
        // SetValue writes for a null value together with the type System.Object.
        if (instance == null && dto.SerializedValue != "null")
            throw new InvalidOperationException($"Failed to deserialize object '{dto.ObjectType}' from value '{dto.SerializedValue}'");
        return instance;
    }

    public static void SetValue(this ObjectDto? dto, object? value)
    {
        if (dto == null)
            return;

        dto.SerializedValue = JsonSerializer.Serialize(value, SerializerOptions.Value);
        dto.ObjectType = GetTypeName(value?.GetType());
    }

    private static string GetTypeName(Type? type)
    {
        if (type == null)
            return typeof(object).ToString();
        
        var assembly = typeof(int).Assembly;
        if (type.Assembly == assembly)
            return type.FullName!;
        return type.AssemblyQualifiedName!;
    }
}
