/*
 * Protobuf contracts for performance samples over an interval: CPU, memory, network and disk
 * readings, each a timestamp with named long values, plus a fixed total memory. Each reading
 * carries a dotted metric name in a Category attribute.
 */
using System;
using ProtoBuf;

namespace MelneRio.Agent.Interface.Models;

[ProtoContract]
public class PerformanceData
{
    [ProtoMember(1)]
    public TimeSpan Interval { get; set; }
    [System.ComponentModel.Category($"processorInformation.processorTimePct.average")]
    [ProtoMember(2)]
    public PerfInstanceProperty PercentProcessorTime { get; set; }
    [System.ComponentModel.Category($"memory.availableBytes.average")]
    [ProtoMember(3)] 
    public PerfInstanceProperty MemoryAvailableBytes { get; set; }
    [System.ComponentModel.Category($"memory.usedBytes.average")]
    [ProtoMember(4)] 
    public PerfInstanceProperty MemoryUsedBytes { get; set; }
    [System.ComponentModel.Category($"networkInterface.bytesSentPerSec.average")]
    [ProtoMember(5)]
    public PerfInstanceProperty NetworkBytesSentPerSec { get; set; }
    [System.ComponentModel.Category($"physicalDisk.BytesPerSec.average")]
    [ProtoMember(6)] 
    public PerfInstanceProperty DiskBytesPerSec { get; set; }
}

/// <summary>
/// IgnoreListHandling makes protobuf-net serialize this type as a plain contract with its members,
/// not as a collection.
/// </summary>
[ProtoContract(IgnoreListHandling = true)]
public class PerfInstanceProperty
{
    [ProtoMember(1)]
    public DateTimeOffset Date { get; set; }

    /// <summary>
    /// Starts empty rather than null, so callers can add entries without creating the dictionary.
    /// </summary>
    [ProtoMember(2)] public System.Collections.Generic.Dictionary<string, long> Data { get; set; } = new();
}

[ProtoContract]
public class StaticPerformanceData
{
    /// <summary>
    /// Bytes
    /// </summary>
    [ProtoMember(1)]
    public long MemoryTotalBytes { get; set; }
}
