/*
 * A protobuf contract for a collection with two Guids, Id and Uid, and a name. Class holds only a
 * Guid rather than a nested object.
 */
namespace MelneRio.Agent.DataCollectionService.Interface.Collector.Dto;

using ProtoBuf;

[ProtoContract]
public class CollectionDto
{
    [ProtoMember(1)]
    public Guid Id { get; set; }

    [ProtoMember(2)]
    public Guid Uid { get; set; }

    [ProtoMember(3)]
    public string Name { get; set; }

    [ProtoMember(4)]
    public Guid Class { get; set; }
}
