/*
 * Named satellite kind wrapped in a struct, with four predefined values. Hashing, Equals and both
 * operators use invariant-culture ignore-case comparison, so they stay consistent with each other.
 */
using System;
using System.Text.Json.Serialization;
using ProtoBuf;

namespace MelneRio.Agent.Interface.Models;

[ProtoContract]
public readonly struct SatelliteType
{
    [ProtoMember(1)]
    public string Value { get; init; }

    /// <summary>
    /// For example, new SatelliteType("loganalyzer") equals LogAnalyzer under every comparison
    /// here.
    /// </summary>
    public static readonly SatelliteType DataCollection = new("DataCollectionService");
    public static readonly SatelliteType LogAnalyzer = new("LogAnalyzer");
    public static readonly SatelliteType AgentUpdater = new("AgentUpdaterService");
    public static readonly SatelliteType VbrRuntimeService = new("VbrRuntimeService");

    /// <summary>
    /// Lets System.Text.Json build the struct, binding the value parameter to the Value property.
    /// </summary>
    [JsonConstructor]
    public SatelliteType(string value)
    {
        Value = value;
    }

    public override int GetHashCode()
    {
        return StringComparer.InvariantCultureIgnoreCase.GetHashCode(Value);
    }

    public override bool Equals(object obj)
    {
        return obj is SatelliteType t && Equals(t);
    }

    public bool Equals(SatelliteType? other)
    {
        return StringComparer.InvariantCultureIgnoreCase.Equals(Value, other?.Value);
    }

    public static bool operator ==(SatelliteType? t1, SatelliteType? t2)
    {
        // Unlike SatelliteId, two null operands are equal here, and a null never equals a non-null
        // type.
        return StringComparer.InvariantCultureIgnoreCase.Equals(t1?.Value, t2?.Value);
    }

    public static bool operator !=(SatelliteType? t1, SatelliteType? t2)
    {
        return !StringComparer.InvariantCultureIgnoreCase.Equals(t1?.Value, t2?.Value);
    }

    public override string ToString()
    {
        return Value;
    }
}
