using System;

namespace Cyleno.SPP.Communication;

/// <summary>
/// Turns call arguments and results into bytes and back, by their declared types.
/// </summary>
public interface IMessageSerializer
{
    byte[] Serialize(object value, Type type);

    object Deserialize(byte[] data, Type type);
}
