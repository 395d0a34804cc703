/*
 * Carries the state of one agent task over protobuf-net, with a field number on every property.
 * The parameterless constructor serves the serializer. The full constructor sets all ten
 * properties, and RebootRequired defaults to false.
 */
using System;
using ProtoBuf;

namespace MelneRio.Agent.Interface.Models.AgentTasks;

[Serializable]
[ProtoContract]
public class AgentTaskDto
{
    public AgentTaskDto(
            Guid taskId,
            Guid agentId,
            Guid agentInstanceId,
            string agentHost,
            Guid activityId,
            EAgentTaskType type,
            EAgentTaskStatus status,
            DateTime creationTime,
            string error,
            bool rebootRequired = false)
    {
        TaskId = taskId;
        AgentId = agentId;
        AgentInstanceId = agentInstanceId;
        // The agentHost parameter is stored as AgentHostName.
        AgentHostName = agentHost;
        ActivityId = activityId;
        Type = type;
        Status = status;
        CreationTime = creationTime;
        Error = error;
        RebootRequired = rebootRequired;
    }

    public AgentTaskDto()
    {
    }

    /// <summary>
    /// Field numbers identify members on the wire. Changing or reusing one breaks exchange with
    /// peers that use the existing numbers.
    /// </summary>
    [ProtoMember(1)]
    public Guid TaskId { get; set; }

    [ProtoMember(2)]
    public Guid AgentId { get; set; }

    [ProtoMember(3)]
    public string AgentHostName { get; set; }

    [ProtoMember(4)]
    public Guid ActivityId { get; set; }

    [ProtoMember(5)]
    public EAgentTaskType Type { get; set; }

    [ProtoMember(6)]
    public EAgentTaskStatus Status { get; set; }

    [ProtoMember(7)]
    public DateTime CreationTime { get; set; }

    [ProtoMember(8)]
    public string Error { get; set; }

    [ProtoMember(9)]
    public bool RebootRequired { get; set; }

    /// <summary>
    /// Numbered 10 although the constructor sets it with the agent fields, so the order of field
    /// numbers need not follow the constructor.
    /// </summary>
    [ProtoMember(10)]
    public Guid AgentInstanceId { get; set; }
}
