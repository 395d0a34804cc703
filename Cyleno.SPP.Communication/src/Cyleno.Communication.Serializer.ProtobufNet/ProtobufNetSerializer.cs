using System;
using System.Collections.Concurrent;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using Cyleno.SPP.Communication;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Cyleno.Communication.Serializer.ProtobufNet;

/// <summary>
/// Serializes each value as field 1 of a wrapper message with protobuf-net's default type model (so surrogates
/// registered there apply). The first byte of the result holds flags: compressed, null.
/// </summary>
public class ProtobufNetSerializer : IMessageSerializer
{
    private const byte CompressedFlag = 1;
    private const byte NullFlag = 2;

    private static readonly ConcurrentDictionary<Type, (Type BoxType, PropertyInfo Value)> Boxes = new();

    /// <summary>
    /// When true a null value arrives as null; otherwise it arrives as an empty value of its type where the type
    /// can be created.
    /// </summary>
    public bool PreserveNullValues { get; set; }

    /// <summary>
    /// Deflate level of the payload; NoCompression leaves it as is.
    /// </summary>
    public CompressionLevel CompressionLevel { get; set; } = CompressionLevel.NoCompression;

    public byte[] Serialize(object value, Type type)
    {
        if (value == null)
            return new[] { NullFlag };

        var (boxType, valueProperty) = GetBox(type);
        var box = Activator.CreateInstance(boxType);
        valueProperty.SetValue(box, value);

        using var buffer = new MemoryStream();
        var compress = CompressionLevel != CompressionLevel.NoCompression;
        buffer.WriteByte(compress ? CompressedFlag : (byte)0);
        if (compress)
        {
            using var deflate = new DeflateStream(buffer, CompressionLevel, leaveOpen: true);
            RuntimeTypeModel.Default.Serialize(deflate, box);
        }
        else
        {
            RuntimeTypeModel.Default.Serialize(buffer, box);
        }

        return buffer.ToArray();
    }

    public object Deserialize(byte[] data, Type type)
    {
        if ((data[0] & NullFlag) != 0)
            return PreserveNullValues ? null : CreateEmpty(type);

        var (boxType, valueProperty) = GetBox(type);
        Stream source = new MemoryStream(data, 1, data.Length - 1, writable: false);
        if ((data[0] & CompressedFlag) != 0)
            source = new DeflateStream(source, CompressionMode.Decompress);

        using (source)
        {
            var box = RuntimeTypeModel.Default.Deserialize(boxType, source);
            // The value was not null when sent; protobuf writes nothing for an empty collection.
            return valueProperty.GetValue(box) ?? CreateEmpty(type);
        }
    }

    private static (Type, PropertyInfo) GetBox(Type type)
    {
        return Boxes.GetOrAdd(type, t =>
        {
            var boxType = typeof(Box<>).MakeGenericType(t);
            return (boxType, boxType.GetProperty(nameof(Box<int>.Value)));
        });
    }

    private static object CreateEmpty(Type type)
    {
        if (type.IsArray)
            return Array.CreateInstance(type.GetElementType()!, 0);
        if (type.IsValueType)
            return Activator.CreateInstance(type);
        if (type == typeof(string) || type.IsAbstract || type.GetConstructor(Type.EmptyTypes) == null)
            return null;
        return Activator.CreateInstance(type);
    }

    [ProtoContract]
    private sealed class Box<T>
    {
        [ProtoMember(1)]
        public T Value { get; set; }
    }
}
