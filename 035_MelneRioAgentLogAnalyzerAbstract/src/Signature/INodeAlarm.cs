/*
 * Alarm node contract: its SignatureAlarmId, several text fields, and optional flags and severity.
 * GetName joins the Name of every alarm node.
 */
using System;
using MelneRio.Agent.LogAnalyzer.Interface.Types;

namespace MelneRio.Agent.LogAnalyzer.Abstractions.Signature;
public interface INodeAlarm : ISignatureNode
{
    SignatureAlarmId AlarmId { get; }
    string Name { get; }
    string Knowledge { get; }
    string Cause { get; }
    string Resolution { get; }
    string External { get; }
    SignatureFlags? Flags { get; }
    SignatureSeverity? Severity { get; }
}
