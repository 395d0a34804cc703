using System;
using ProtoBuf;

namespace MelneRio.Agent.Interface.Models;

[ProtoContract]
public readonly struct ComputerUid
{
    [ProtoMember(1)]
    public string Value { get; init; }

    public ComputerUid(string value)
    {
        Value = value;
    }

    /// <summary>
    /// Hash ignores case, matching equality, so two equal values differing only in
    /// case land in the same hash bucket; a null Value throws here.
    /// </summary>
    public override int GetHashCode() => StringComparer.OrdinalIgnoreCase.GetHashCode(Value);
    public override bool Equals(object obj) => obj is ComputerUid && Equals((ComputerUid)obj);
    public bool Equals(ComputerUid other) => String.Equals(Value, other.Value, StringComparison.OrdinalIgnoreCase);
    /// <summary>
    /// Nullable operators treat two nulls, and two null Values, as equal; comparison is ordinal and
    /// ignores case.
    /// </summary>
    public static bool operator ==(ComputerUid? d1, ComputerUid? d2) => string.Equals(d1?.Value, d2?.Value, StringComparison.OrdinalIgnoreCase);
    public static bool operator !=(ComputerUid? d1, ComputerUid? d2) => !string.Equals(d1?.Value, d2?.Value, StringComparison.OrdinalIgnoreCase);
    public static explicit operator string(ComputerUid id) => id.Value;
    public static explicit operator ComputerUid(string id) => new(id);
    /// <summary>
    /// A default instance prints as an empty string rather than null.
    /// </summary>
    public override string ToString() => Value ?? "";
}
