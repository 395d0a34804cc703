/*
 * A protobuf paging request that holds a Limit and an Offset as plain integers.
 */
namespace MelneRio.Agent.DataCollectionService.Interface.Collector.Dto;

using ProtoBuf;

[ProtoContract]
public class PageRequest
{
    [ProtoMember(1)]
    public int Limit { get; set; }

    [ProtoMember(2)]
    public int Offset { get; set; }
}
