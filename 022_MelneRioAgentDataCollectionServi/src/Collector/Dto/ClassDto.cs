/*
 * A protobuf contract describing a class by Guid, name, version, scope and singleton flag. The
 * ProtoMember numbers are its wire tags, so renumbering breaks data already serialized.
 */
namespace MelneRio.Agent.DataCollectionService.Interface.Collector.Dto;

using ProtoBuf;

[ProtoContract]
public class ClassDto
{
    [ProtoMember(1)]
    public Guid Id { get; set; }

    [ProtoMember(2)]
    public string Name { get; set; }

    [ProtoMember(3)]
    public string Version { get; set; }

    [ProtoMember(4)]
    public string Scope { get; set; }

    [ProtoMember(5)]
    public bool IsSingleton { get; set; }
}
