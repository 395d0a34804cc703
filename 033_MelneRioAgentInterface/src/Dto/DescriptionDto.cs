/*
 * Wraps a single description string as a protobuf-net message under tag 1.
 */
#pragma warning disable CS1591

namespace MelneRio.Agent.Interface.Dto;

using ProtoBuf;

[ProtoContract]
public class DescriptionDto
{
    [ProtoMember(1)]
    public string Description { get; set; }
}
