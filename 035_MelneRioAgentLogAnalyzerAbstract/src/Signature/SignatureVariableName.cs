using Newtonsoft.Json;
using MelneRio.Agent.LogAnalyzer.Abstractions.Serialization;

namespace MelneRio.Agent.LogAnalyzer.Abstractions.Signature;

/// <summary>
/// Name of a variable captured by a text pattern; written to JSON as a plain string.
/// </summary>
[JsonConverter(typeof (SignatureVariableNameJsonConverter))]
public readonly record struct SignatureVariableName(string Value);
