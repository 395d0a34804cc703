/*
 * String-based peer id compared case-insensitively under the invariant culture, with constructors
 * that derive the text from an agent id or a satellite id.
 */
using System;
using System.Text.Json.Serialization;
using ProtoBuf;

namespace MelneRio.Agent.Interface.Models;

[ProtoContract]
public readonly struct NetworkPierId
{
    [ProtoMember(1)]
    public string Value { get; init; }

    [JsonConstructor]
    public NetworkPierId(string value)
    {
        Value = value;
    }

    public NetworkPierId(AgentId agentId)
    {
        // An AgentId whose ToString gives 42 produces "Agent[42]".
        Value = $"Agent[{agentId}]";
    }
    public NetworkPierId(AgentId agentId, SatelliteType satelliteType)
    {
        // Yields the same Value as building the SatelliteId first and then using the constructor
        // below.
        Value = new SatelliteId(agentId, satelliteType).Value;
    }
    public NetworkPierId(SatelliteId satelliteId)
    {
        Value = satelliteId.Value;
    }

    /// <summary>
    /// Hashing uses the same comparer as equality; a null Value, as in a default instance, throws
    /// here.
    /// </summary>
    public override int GetHashCode() => StringComparer.InvariantCultureIgnoreCase.GetHashCode(Value);
    public override bool Equals(object obj) => obj is NetworkPierId && Equals((NetworkPierId)obj);
    public bool Equals(NetworkPierId other) => StringComparer.InvariantCultureIgnoreCase.Equals(Value, other.Value);
    public static bool operator ==(NetworkPierId? d1, NetworkPierId? d2) => StringComparer.InvariantCultureIgnoreCase.Equals(d1?.Value, d2?.Value);
    public static bool operator !=(NetworkPierId? d1, NetworkPierId? d2) => !StringComparer.InvariantCultureIgnoreCase.Equals(d1?.Value, d2?.Value);

    public override string ToString() => Value;
}
