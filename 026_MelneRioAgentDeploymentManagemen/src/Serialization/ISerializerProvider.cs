/*
 * Hands out serializers, with Current exposed directly and Get choosing one by SerializerType.
 */
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Deployment.Management.Serialization;

public interface ISerializerProvider
{
    ISerializer Current { get; }

    ISerializer Get(SerializerType serializerType);
}
