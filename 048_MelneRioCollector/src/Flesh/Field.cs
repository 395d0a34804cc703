/*
 * Immutable name and value pair exposed as IField. Both ISerializable members throw
 * NotSupportedException, so a Field cannot be serialized or restored through that interface.
 */
using System;
using MelneRio.Collector.Interfaces.XML;

namespace MelneRio.Collector.Flesh;

public class Field : IField, ISerializable
{
    public Field(string name, object value)
    {
        Name = name;
        Value = value;
    }

    public string Name
    {
        get;
        private set;
    }

    public object Value
    {
        get;
        private set;
    }

    public object Serialize(ESerializationMethod method)
    {
        throw new NotSupportedException();
    }

    public ESerializationMethod Deserialize(object data)
    {
        throw new NotSupportedException();
    }
}
