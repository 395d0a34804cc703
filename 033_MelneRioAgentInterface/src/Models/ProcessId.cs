/*
 * Guid wrapper used as a process identifier; it converts implicitly to and from Guid and can be
 * parsed from text.
 */
using System;
using ProtoBuf;

namespace MelneRio.Agent.Interface.Models;

/// <summary>
/// <see cref="Guid"/> based identifier, useful as log prefix.
/// </summary>
[ProtoContract]
[Serializable]
public readonly struct ProcessId
{
    [ProtoMember(1)]
    public Guid Value { get; init; }

    public ProcessId(Guid value)
    {
        Value = value;
    }

    public override int GetHashCode() => Value.GetHashCode();
    public override bool Equals(object obj) => obj is ProcessId && Equals((ProcessId)obj);
    public bool Equals(ProcessId other) => Value == other.Value;
    /// <summary>
    /// The operands are nullable: two nulls compare equal, and null never equals a value, not even
    /// Guid.Empty.
    /// </summary>
    public static bool operator ==(ProcessId? d1, ProcessId? d2) => d1?.Value == d2?.Value;
    public static bool operator !=(ProcessId? d1, ProcessId? d2) => d1?.Value != d2?.Value;
    /// <summary>
    /// Wraps Guid.Empty, the same as default(ProcessId).
    /// </summary>
    public static ProcessId Empty = new(Guid.Empty);

    public override string ToString() => Value.ToString();

    /// <summary>
    /// Returns null rather than throwing when input is not a valid Guid.
    /// </summary>
    public static ProcessId? TryParse(string input) => Guid.TryParse(input, out var guid) ? new ProcessId(guid) : null;

    public static ProcessId NewProcessId()
    {
        // Each call yields a new random Guid.
        return new ProcessId(Guid.NewGuid());
    }

    public static implicit operator ProcessId(Guid processId)
    {
        return new ProcessId(processId);
    }
    public static implicit operator Guid(ProcessId processId)
    {
        return processId.Value;
    }
}
