/*
 * Identifier for one satellite of an agent, built as a single string from the agent ID, the
 * satellite type and an optional index. Hashing and equality both use invariant-culture
 * ignore-case comparison, so they agree. A static helper reduces free text to characters fit for
 * an ID.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.Json.Serialization;
using ProtoBuf;

namespace MelneRio.Agent.Interface.Models;

[ProtoContract]
public readonly struct SatelliteId
{
    [ProtoMember(1)]
    public string Value { get; init; }

    public SatelliteId(AgentId agentId, SatelliteType satelliteType, string satelliteIndex)
    {
        // For example, agent A1, type LogAnalyzer and index 2 give "Agent[A1]-LogAnalyzer[2]".
        // When NotEmpty is false for the index, the bracketed suffix is left out.
        Value = satelliteIndex.NotEmpty()
            ? $"Agent[{agentId.Value}]-{satelliteType.Value}[{satelliteIndex}]"
            : $"Agent[{agentId.Value}]-{satelliteType.Value}";
    }

    public SatelliteId(AgentId agentId, SatelliteType satelliteType)
        : this(agentId, satelliteType, string.Empty)
    {
    }

    public override int GetHashCode()
    {
        return StringComparer.InvariantCultureIgnoreCase.GetHashCode(Value);
    }

    public override bool Equals(object obj)
    {
        return obj is SatelliteId d && Equals(d);
    }

    public bool Equals(SatelliteId? other)
    {
        return StringComparer.InvariantCultureIgnoreCase.Equals(Value, other?.Value);
    }

    public static bool operator ==(SatelliteId? d1, SatelliteId? d2)
    {
        // A null left operand is never equal, even to another null; a null right operand compares
        // unequal through Equals.
        return d1.HasValue && d1.Value.Equals(d2);
    }

    public static bool operator !=(SatelliteId? d1, SatelliteId? d2)
    {
        return !d1.HasValue || !d1.Value.Equals(d2);
    }

    public override string ToString()
    {
        return Value;
    }

    /// <summary>
    /// Decomposes accents, maps whitespace and punctuation to '_', then keeps only ASCII letters,
    /// digits and '_'. Since '.' counts as punctuation, it is also replaced. For example, "Café
    /// 1.0" becomes "Cafe_1_0".
    /// </summary>
    public static string SanitizeIdString(string text)
    {
        return new string(text.Normalize(NormalizationForm.FormD)
            .Select(c => char.IsWhiteSpace(c) || char.IsPunctuation(c) ? '_' : c)
            .Where(c => char.IsAsciiLetterOrDigit(c) || "_.".Contains(c))
            .ToArray())
            .Normalize(NormalizationForm.FormC);
    }
}
