/*
 * A protobuf range of long identifiers. ToString renders it in brackets, so From 5 and To 9 give
 * "[5-9]".
 */
namespace MelneRio.Agent.DataCollectionService.Interface.Collector.Dto;

using ProtoBuf;

[ProtoContract]
public class IdentifiersIntervalDto
{
    [ProtoMember(1)]
    public long From { get; set; }

    [ProtoMember(2)]
    public long To { get; set; }

    public override string ToString()
    {
        return $"[{From}-{To}]";
    }
}
