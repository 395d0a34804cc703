/*
 * A protobuf DTO for one deployment session log entry. Details defaults to empty, so it starts
 * non-null.
 */
using System;
using ProtoBuf;

namespace MelneRio.Agent.Interface.Models.Deployment;

[ProtoContract]
public class DeploymentSessionLogDto
{
    [ProtoMember(1)]
    public Guid Id { get; set; }

    [ProtoMember(2)]
    public Guid SessionId { get; set; }

    [ProtoMember(3)]
    public string Details { get; set; } = string.Empty;

    [ProtoMember(4)]
    public DateTime LogDateTime { get; set; }
}
