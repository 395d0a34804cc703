/*
 * Protobuf-serialized reply to an agent registration, pairing a registration status with a work
 * mode and, on failure, a host error. Prebuilt static instances cover the fixed outcomes.
 * IncorrectAgentId builds a new reply on each call so it can carry the expected id.
 */
using ProtoBuf;
using MelneRio.Enums;

namespace MelneRio.Agent.Interface.Models;

[ProtoContract]
public class AgentRegistrationResponse
{
    [ProtoMember(1)] public AgentRegistrationStatus Status { get; set; }

    [ProtoMember(2)] public AgentWorkMode AgentWorkMode { get; set; }
  
    [ProtoMember(3)] public AgentHostError HostError { get; set; }

    public override string ToString() => $"{nameof(Status)}: {Status}";


    /// <summary>
    /// Registered and OnHold both have status Registered and differ only in work mode. Every caller
    /// shares these static instances, so their settable properties must not be changed.
    /// </summary>
    public static readonly AgentRegistrationResponse Registered = new()
    {
        Status = AgentRegistrationStatus.Registered,
        AgentWorkMode = AgentWorkMode.Plain
    };
    public static readonly AgentRegistrationResponse OnHold = new()
    {
        Status = AgentRegistrationStatus.Registered,
        AgentWorkMode = AgentWorkMode.OnHold
    };
    /// <summary>
    /// Carries the expected id's Value, as text, in HostError.Data.
    /// </summary>
    public static AgentRegistrationResponse IncorrectAgentId(AgentId expectedId) => new()
    {
        Status = AgentRegistrationStatus.RegistrationFailed,
        HostError = new AgentHostError()
        {
            AgentHostErrorType = HostErrorType.IncorrectAgentId,
            Data = expectedId.Value.ToString()
        },
        AgentWorkMode = default
    };

    public static readonly AgentRegistrationResponse AgentDeleted = new()
    {
        Status = AgentRegistrationStatus.AgentDeleted,
        AgentWorkMode = default
    };
    
    public static readonly AgentRegistrationResponse Guest = new()
    {
        Status = AgentRegistrationStatus.Guest,
        AgentWorkMode = default
    };
    
    public static readonly AgentRegistrationResponse ServerBusy = new()
    {
        Status = AgentRegistrationStatus.RegistrationFailed,
        HostError = new AgentHostError()
        {
            AgentHostErrorType = HostErrorType.ServerIsBusy
        },
        AgentWorkMode = default
    };
}
