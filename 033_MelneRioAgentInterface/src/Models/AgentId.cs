/*
 * Wraps a Guid as a typed, protobuf-serializable agent id with value equality, parsing and
 * implicit conversions to and from Guid.
 */
using System;

namespace MelneRio.Agent.Interface.Models;

[ProtoContract]
public readonly struct AgentId
{
    public static AgentId Empty = new AgentId(Guid.Empty);

    [ProtoMember(1)]
    public Guid Value { get; init; }

    public AgentId(Guid value)
    {
        Value = value;
    }

    public override int GetHashCode() => Value.GetHashCode();

    public override bool Equals(object? obj) => obj is AgentId other && Equals(other);

    public bool Equals(AgentId other)
    {
        return Value == other.Value;
    }

    /// <summary>
    /// Takes nullable operands and compares the wrapped Guids, so two nulls are equal and a null
    /// never equals a set id.
    /// </summary>
    public static bool operator ==(AgentId? d1, AgentId? d2)
    {
        return d1?.Value == d2?.Value;
    }

    public static bool operator !=(AgentId? d1, AgentId? d2)
    {
        return d1?.Value != d2?.Value;
    }

    public override string ToString() => Value.ToString();

    /// <summary>
    /// Returns null instead of throwing when the text is not a Guid.
    /// </summary>
    public static AgentId? TryParse(string input)
    {
        if (Guid.TryParse(input, out var value))
            return new AgentId(value);
        return null;
    }

    /// <summary>
    /// Implicit in both directions, so a Guid and an AgentId can stand in for each other without a
    /// cast.
    /// </summary>
    public static implicit operator AgentId(Guid agentId) => new AgentId(agentId);

    public static implicit operator Guid(AgentId agentId) => agentId.Value;
}
