/*
 * A protobuf contract for a task with two Guids, Uid and Id, plus a name.
 */
namespace MelneRio.Agent.DataCollectionService.Interface.Collector.Dto;

using ProtoBuf;

[ProtoContract]
public class TaskDto
{
    [ProtoMember(1)]
    public Guid Uid { get; set; }

    [ProtoMember(2)]
    public Guid Id { get; set; }

    [ProtoMember(3)]
    public string Name { get; set; }
}
