/*
 * Creates the protobuf-net serializer the connector uses, keeping null values on the wire and
 * compressing with CompressionLevel.Optimal.
 */
using System.IO.Compression;
using Cyleno.Communication.Serializer.ProtobufNet;
using Cyleno.SPP.Communication;

namespace MelneRio.Agent.Interface.Network;

public static class ProtobufNetSerializerFactory
{
    public static IMessageSerializer Create()
    {
        return new ProtobufNetSerializer
        {
            PreserveNullValues = true,
            CompressionLevel = CompressionLevel.Optimal
        };
    }
}
