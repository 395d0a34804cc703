/*
 * Serializer choice; Json is one, so the default zero names no member.
 */
namespace MelneRio.Agent.Interface.Models;

public enum SerializerType
{
    Json = 1,
}
