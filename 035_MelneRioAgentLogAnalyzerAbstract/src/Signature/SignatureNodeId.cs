using System;
using Newtonsoft.Json;
using MelneRio.Agent.LogAnalyzer.Abstractions.Serialization;

namespace MelneRio.Agent.LogAnalyzer.Abstractions.Signature;

/// <summary>
/// Id of a node inside one rule; written to JSON as a plain guid string.
/// </summary>
[JsonConverter(typeof (SignatureNodeIdJsonConverter))]
public readonly record struct SignatureNodeId(Guid Value)
{
    public static SignatureNodeId NewId() => new(Guid.NewGuid());
}
