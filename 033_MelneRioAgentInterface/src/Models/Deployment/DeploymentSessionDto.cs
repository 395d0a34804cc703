/*
 * A protobuf DTO for one deployment session. IsFinished is true for Completed, Failed and
 * Cancelled.
 */
using ProtoBuf;
using System;

namespace MelneRio.Agent.Interface.Models.Deployment;

[ProtoContract]
public class DeploymentSessionDto
{
    [ProtoMember(1)]
    public Guid SessionId { get; set; }

    [ProtoMember(2)]
    public Guid TaskId { get; set; }

    [ProtoMember(3)]
    public DateTime StartTime { get; set; }

    /// <summary>
    /// Null while no end time is set.
    /// </summary>
    [ProtoMember(4)]
    public DateTime? EndTime { get; set; }

    [ProtoMember(5)]
    public DeploymentSessionStatus Status { get; set; }

    public bool IsFinished()
    {
        return Status.IsFinished();
    }
}
