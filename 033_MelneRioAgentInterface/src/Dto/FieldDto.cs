/*
 * Describes one named field for protobuf-net: its name, a nested ObjectDto value and an
 * EFieldDtoType kind.
 */
#pragma warning disable CS1591

namespace MelneRio.Agent.Interface.Dto;

using ProtoBuf;

[ProtoContract]
public class FieldDto
{
    [ProtoMember(1)]
    public string Name { get; set; }

    [ProtoMember(2)]
    public ObjectDto Value { get; set; }

    [ProtoMember(3)]
    public EFieldDtoType FieldType { get; set; }
}
