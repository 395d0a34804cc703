/*
 * Holds one policy session: its policy id and name, infrastructure, result, state, failure text,
 * start and end times, and the bytes moved and processing rate from the last run. It implements
 * IEquatableChangeTrackingRecord alongside Record, and Id alone is marked as the key.
 */
using System;
using Collector.ExtPlatform.ComModels;
using MelneRio.Collector;

namespace Collector.ExtPlatform.Models;

public class ExpPolicySession :
    Record,
    IEquatableChangeTrackingRecord
{
    public ExpPolicySession() : base(ClassInfo)
    {
    }

    public static readonly Guid ClassId = Guid.Parse("59F0C2A4-87CC-4E9B-A369-3E74A7B36F3F");
    private static readonly Lazy<ClassInfo> LazyClassInfo =
        new(() => new ClassInfo(ClassId, "ExpPolicySession", typeof(ExpPolicySession)));
    public static ClassInfo ClassInfo => LazyClassInfo.Value;

    [RecordField]
    [RecordKey]
    public string Id { get; set; }
    [RecordField]
    public string InfrastructureId { get; set; }
    [RecordField]
    public string FailureMessage { get; set; }
    [RecordField]
    public string PolicyDisplayName { get; set; }
    [RecordField]
    public string PolicyId { get; set; }
    [RecordField]
    public string Result { get; set; }
    [RecordField]
    public DateTime StartTimeUtc { get; set; }
    [RecordField]
    public DateTime EndTimeUtc { get; set; }
    [RecordField]
    public string State { get; set; }
    [RecordField]
    public long LastRunTransferredDataBytes { get; set; }
    [RecordField]
    public long LastRunProcessingRateBytesPerSecond { get; set; }

    /// <summary>
    /// This is the only property here without RecordField, so it sits outside the attributed record
    /// fields above.
    /// </summary>
    public DateTimeOffset ChangeTime { get; set; }
}
