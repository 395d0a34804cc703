using System;
using Newtonsoft.Json;
using MelneRio.Agent.LogAnalyzer.Abstractions.Serialization;

namespace MelneRio.Agent.LogAnalyzer.Abstractions.Signature;

/// <summary>
/// Id of an alarm outside the rule; written to JSON as a plain guid string.
/// </summary>
[JsonConverter(typeof (SignatureAlarmIdJsonConverter))]
public readonly record struct SignatureAlarmId(Guid Value);
