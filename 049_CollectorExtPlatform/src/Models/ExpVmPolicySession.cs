/*
 * Holds a session record for one virtual machine: the machine's id and display name, a
 * PolicySessionId string, state, result, failure text, start and end times, processing rate and
 * transferred data. Like ExpPolicySession, it implements IEquatableChangeTrackingRecord, and Id is
 * its only key.
 */
using System;
using Collector.ExtPlatform.ComModels;
using MelneRio.Collector;

namespace Collector.ExtPlatform.Models;

public class ExpVmPolicySession : 
    Record, 
    IEquatableChangeTrackingRecord
{
    public ExpVmPolicySession() : base(ClassInfo)
    {
    }

    public static readonly Guid ClassId = Guid.Parse("62A2B7AE-1903-43D6-9BA7-CFDAB45F09A1");
    private static readonly Lazy<ClassInfo> LazyClassInfo =
        new(() => new ClassInfo(ClassId, "ExpVmPolicySession", typeof(ExpVmPolicySession)));
    public static ClassInfo ClassInfo => LazyClassInfo.Value;

    [RecordField]
    [RecordKey]
    public string Id { get; set; }
    [RecordField]
    public string FailureMessage { get; set; }
    [RecordField]
    public DateTime StartTimeUtc { get; set; }
    [RecordField]
    public DateTime EndTimeUtc { get; set; }
    [RecordField]
    public string InfrastructureId { get; set; }
    [RecordField]
    public string PolicySessionId { get; set; }
    [RecordField]
    public string Result { get; set; }
    [RecordField]
    public string State { get; set; }
    [RecordField]
    public string VirtualMachineDisplayName { get; set; }
    [RecordField]
    public string VirtualMachineId { get; set; }
    [RecordField]
    public long ProcessingRate { get; set; }
    [RecordField]
    public long TransferredData { get; set; }
    /// <summary>
    /// This property carries no RecordField attribute, unlike every other property in this class.
    /// </summary>
    public DateTimeOffset ChangeTime { get; set; }
}
