/*
 * Carries a value as a serialized string, paired with a string that names its type.
 */
#pragma warning disable CS1591

namespace MelneRio.Agent.Interface.Dto;

using ProtoBuf;

[ProtoContract]
public class ObjectDto
{
    [ProtoMember(1)]
    public string SerializedValue { get; set; }

    [ProtoMember(2)]
    public string ObjectType { get; set; }
}
