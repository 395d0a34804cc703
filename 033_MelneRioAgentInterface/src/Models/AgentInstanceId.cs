/*
 * Same shape as AgentId for agent instances: a Guid wrapper with value equality, null-aware
 * operators, parsing and Guid conversions; being a separate type, it cannot be passed directly
 * where an AgentId is expected, since C# does not chain the two Guid conversions.
 */
using System;

namespace MelneRio.Agent.Interface.Models;

[ProtoContract]
public readonly struct AgentInstanceId
{
    public static AgentId Empty = new AgentId(Guid.Empty);

    [ProtoMember(1)]
    public Guid Value { get; init; }

    public AgentInstanceId(Guid value)
    {
        Value = value;
    }

    public override int GetHashCode() => Value.GetHashCode();

    public override bool Equals(object? obj) => obj is AgentInstanceId other && Equals(other);

    public bool Equals(AgentInstanceId other)
    {
        return Value == other.Value;
    }

    /// <summary>
    /// Null-aware: a null against a set id gives false for == and true for !=.
    /// </summary>
    public static bool operator ==(AgentInstanceId? d1, AgentInstanceId? d2)
    {
        return d1?.Value == d2?.Value;
    }

    public static bool operator !=(AgentInstanceId? d1, AgentInstanceId? d2)
    {
        return d1?.Value != d2?.Value;
    }

    public override string ToString() => Value.ToString();

    /// <summary>
    /// A null result signals text that does not parse as a Guid.
    /// </summary>
    public static AgentInstanceId? TryParse(string input)
    {
        if (Guid.TryParse(input, out var value))
            return new AgentInstanceId(value);
        return null;
    }
    public static implicit operator AgentInstanceId(Guid agentId) => new AgentInstanceId(agentId);

    public static implicit operator Guid(AgentInstanceId agentId) => agentId.Value;
}
