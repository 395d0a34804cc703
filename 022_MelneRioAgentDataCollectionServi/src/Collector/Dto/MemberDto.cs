/*
 * A protobuf contract describing one member: its name, its key and array flags, EMemberType, EMeta
 * and ESource values, and a free-text Param.
 */
namespace MelneRio.Agent.DataCollectionService.Interface.Collector.Dto;

using ProtoBuf;

using MelneRio.Collector;

[ProtoContract]
public class MemberDto
{
    [ProtoMember(1)]
    public bool IsKey { get; set; }

    [ProtoMember(2)]
    public string Name { get; set; }

    [ProtoMember(3)]
    public EMemberType Type { get; set; }

    [ProtoMember(4)]
    public bool IsArray { get; set; }

    [ProtoMember(5)]
    public EMeta Meta { get; set; }

    [ProtoMember(6)]
    public ESource Source { get; set; }

    [ProtoMember(7)]
    public string Param { get; set; }
}
