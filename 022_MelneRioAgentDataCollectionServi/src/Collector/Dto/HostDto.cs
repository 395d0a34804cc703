/*
 * A protobuf contract describing a host by Guid and name, with a flag marking whether it is local.
 */
namespace MelneRio.Agent.DataCollectionService.Interface.Collector.Dto;

using ProtoBuf;

[ProtoContract]
public class HostDto
{
    [ProtoMember(1)]
    public Guid Id { get; set; }

    [ProtoMember(2)]
    public string Name { get; set; }

    [ProtoMember(3)]
    public bool IsLocal { get; set; }
}
