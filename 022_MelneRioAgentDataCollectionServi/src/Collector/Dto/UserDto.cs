/*
 * A protobuf contract describing a user by Guid and name, with a password string and a
 * current-user flag.
 */
namespace MelneRio.Agent.DataCollectionService.Interface.Collector.Dto;

using ProtoBuf;

[ProtoContract]
public class UserDto
{
    [ProtoMember(1)]
    public Guid Id { get; set; }

    [ProtoMember(2)]
    public string Name { get; set; }

    [ProtoMember(3)]
    public string Password { get; set; }

    [ProtoMember(4)]
    public bool IsCurrent { get; set; }
}
